namespace Ralvavik.Calibration.UI
{
    partial class ParameterView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.parameterNameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.parameterNameValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.unitValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.unitLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.resetCoefficientsButton = new Ralvavik.Calibration.UI.CustomButton();
            this.backButton = new Ralvavik.Calibration.UI.CustomButton();
            this.calibrationLogListBox = new Ralvavik.Calibration.UI.CustomListBox();
            this.calibrationTypeLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.currentCalibrationLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.currentCalibrationListBox = new Ralvavik.Calibration.UI.CustomListBox();
            this.reglageCoefficientParameterControl = new Ralvavik.Calibration.UI.ReglageCoefficientParameterControl();
            this.informationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.informationGroupBox.Controls.Add(this.parameterNameLabel);
            this.informationGroupBox.Controls.Add(this.parameterNameValue);
            this.informationGroupBox.Controls.Add(this.unitValue);
            this.informationGroupBox.Controls.Add(this.unitLabel);
            this.informationGroupBox.Location = new System.Drawing.Point(101, 22);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(500, 75);
            this.informationGroupBox.TabIndex = 11;
            this.informationGroupBox.TabStop = false;
            // 
            // parameterNameLabel
            // 
            this.parameterNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.parameterNameLabel.Location = new System.Drawing.Point(6, 16);
            this.parameterNameLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.parameterNameLabel.Name = "parameterNameLabel";
            this.parameterNameLabel.Size = new System.Drawing.Size(250, 16);
            this.parameterNameLabel.TabIndex = 0;
            this.parameterNameLabel.Text = "<Parameter Name>";
            this.parameterNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // parameterNameValue
            // 
            this.parameterNameValue.BackColor = System.Drawing.Color.Transparent;
            this.parameterNameValue.Location = new System.Drawing.Point(262, 18);
            this.parameterNameValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.parameterNameValue.Name = "parameterNameValue";
            this.parameterNameValue.Size = new System.Drawing.Size(232, 14);
            this.parameterNameValue.TabIndex = 2;
            this.parameterNameValue.Text = "<value>";
            this.parameterNameValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitValue
            // 
            this.unitValue.BackColor = System.Drawing.Color.Transparent;
            this.unitValue.Location = new System.Drawing.Point(262, 51);
            this.unitValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.unitValue.Name = "unitValue";
            this.unitValue.Size = new System.Drawing.Size(232, 14);
            this.unitValue.TabIndex = 5;
            this.unitValue.Text = "<value>";
            this.unitValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // unitLabel
            // 
            this.unitLabel.BackColor = System.Drawing.Color.Transparent;
            this.unitLabel.Location = new System.Drawing.Point(6, 49);
            this.unitLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.Size = new System.Drawing.Size(250, 16);
            this.unitLabel.TabIndex = 1;
            this.unitLabel.Text = "<Unit>";
            this.unitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resetCoefficientsButton
            // 
            this.resetCoefficientsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetCoefficientsButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.resetCoefficientsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.resetCoefficientsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.resetCoefficientsButton.Location = new System.Drawing.Point(577, 523);
            this.resetCoefficientsButton.Name = "resetCoefficientsButton";
            this.resetCoefficientsButton.Size = new System.Drawing.Size(120, 40);
            this.resetCoefficientsButton.TabIndex = 0;
            this.resetCoefficientsButton.Text = "<Reset Coefficients>";
            this.resetCoefficientsButton.UseVisualStyleBackColor = true;
            this.resetCoefficientsButton.Click += new System.EventHandler(this.resetCoefficientsButton_Click);
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 523);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // calibrationLogListBox
            // 
            this.calibrationLogListBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.calibrationLogListBox.AutoScroll = true;
            this.calibrationLogListBox.BackColor = System.Drawing.Color.White;
            this.calibrationLogListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.calibrationLogListBox.Location = new System.Drawing.Point(101, 368);
            this.calibrationLogListBox.Name = "calibrationLogListBox";
            this.calibrationLogListBox.Size = new System.Drawing.Size(500, 148);
            this.calibrationLogListBox.TabIndex = 13;
            // 
            // calibrationTypeLabel
            // 
            this.calibrationTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.calibrationTypeLabel.AutoSize = true;
            this.calibrationTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.calibrationTypeLabel.Location = new System.Drawing.Point(98, 253);
            this.calibrationTypeLabel.Margin = new System.Windows.Forms.Padding(10, 10, 10, 3);
            this.calibrationTypeLabel.Name = "calibrationTypeLabel";
            this.calibrationTypeLabel.Size = new System.Drawing.Size(91, 13);
            this.calibrationTypeLabel.TabIndex = 12;
            this.calibrationTypeLabel.Text = "<Calibration type>";
            this.calibrationTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // currentCalibrationLabel
            // 
            this.currentCalibrationLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.currentCalibrationLabel.AutoSize = true;
            this.currentCalibrationLabel.BackColor = System.Drawing.Color.Transparent;
            this.currentCalibrationLabel.Location = new System.Drawing.Point(98, 109);
            this.currentCalibrationLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.currentCalibrationLabel.Name = "currentCalibrationLabel";
            this.currentCalibrationLabel.Size = new System.Drawing.Size(104, 13);
            this.currentCalibrationLabel.TabIndex = 14;
            this.currentCalibrationLabel.Text = "<Current calibration>";
            // 
            // currentCalibrationListBox
            // 
            this.currentCalibrationListBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.currentCalibrationListBox.AutoScroll = true;
            this.currentCalibrationListBox.BackColor = System.Drawing.Color.White;
            this.currentCalibrationListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentCalibrationListBox.Location = new System.Drawing.Point(101, 128);
            this.currentCalibrationListBox.Name = "currentCalibrationListBox";
            this.currentCalibrationListBox.Size = new System.Drawing.Size(500, 112);
            this.currentCalibrationListBox.TabIndex = 15;
            // 
            // reglageCoefficientParameterControl
            // 
            this.reglageCoefficientParameterControl.BackColor = System.Drawing.Color.Transparent;
            this.reglageCoefficientParameterControl.Location = new System.Drawing.Point(101, 272);
            this.reglageCoefficientParameterControl.Name = "reglageCoefficientParameterControl";
            this.reglageCoefficientParameterControl.Size = new System.Drawing.Size(510, 90);
            this.reglageCoefficientParameterControl.TabIndex = 19;
            // 
            // ParameterView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reglageCoefficientParameterControl);
            this.Controls.Add(this.currentCalibrationLabel);
            this.Controls.Add(this.informationGroupBox);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.resetCoefficientsButton);
            this.Controls.Add(this.currentCalibrationListBox);
            this.Controls.Add(this.calibrationLogListBox);
            this.Controls.Add(this.calibrationTypeLabel);
            this.Name = "ParameterView";
            this.Size = new System.Drawing.Size(700, 566);
            this.Controls.SetChildIndex(this.calibrationTypeLabel, 0);
            this.Controls.SetChildIndex(this.calibrationLogListBox, 0);
            this.Controls.SetChildIndex(this.currentCalibrationListBox, 0);
            this.Controls.SetChildIndex(this.resetCoefficientsButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.informationGroupBox, 0);
            this.Controls.SetChildIndex(this.currentCalibrationLabel, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.reglageCoefficientParameterControl, 0);
            this.informationGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox informationGroupBox;
        private CustomLabel parameterNameLabel;
        private CustomLabel parameterNameValue;
        private CustomLabel unitValue;
        private CustomLabel unitLabel;
        private CustomLabel calibrationTypeLabel;
        private CustomListBox calibrationLogListBox;
        private CustomButton backButton;
        private CustomButton resetCoefficientsButton;
        private CustomLabel currentCalibrationLabel;
        private CustomListBox currentCalibrationListBox;
        private ReglageCoefficientParameterControl reglageCoefficientParameterControl;
    }
}
