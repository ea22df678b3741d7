using Ralvavik.Common;

namespace Ralvavik.Calibration.UI
{
    partial class StepView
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
            this.components = new System.ComponentModel.Container();
            this.nextButton = new CustomButton();
            this.cancelButton = new CustomButton();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.unitValue = new CustomLabel();
            this.referenceValue = new System.Windows.Forms.TextBox();
            this.referenceAdviceLabel = new CustomLabel();
            this.coefficientText = new CustomLabel();
            this.referenceLabel = new CustomLabel();
            this.coefficientLabel = new CustomLabel();
            this.sensorListBox = new CustomListBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.informationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.nextButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Location = new System.Drawing.Point(577, 429);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(120, 40);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = "<Calibrate>";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cancelButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.cancelButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(3, 429);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 40);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "<Cancel>";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.informationGroupBox.Controls.Add(this.unitValue);
            this.informationGroupBox.Controls.Add(this.referenceValue);
            this.informationGroupBox.Controls.Add(this.referenceAdviceLabel);
            this.informationGroupBox.Controls.Add(this.coefficientText);
            this.informationGroupBox.Controls.Add(this.referenceLabel);
            this.informationGroupBox.Controls.Add(this.coefficientLabel);
            this.informationGroupBox.Location = new System.Drawing.Point(99, 22);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(500, 100);
            this.informationGroupBox.TabIndex = 5;
            this.informationGroupBox.TabStop = false;
            // 
            // unitValue
            // 
            this.unitValue.BackColor = System.Drawing.Color.Transparent;
            this.unitValue.Location = new System.Drawing.Point(368, 48);
            this.unitValue.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.unitValue.Name = "unitValue";
            this.unitValue.Size = new System.Drawing.Size(126, 17);
            this.unitValue.TabIndex = 5;
            this.unitValue.Text = "<Unit>";
            // 
            // referenceValue
            // 
            this.referenceValue.Location = new System.Drawing.Point(262, 45);
            this.referenceValue.Name = "referenceValue";
            this.referenceValue.Size = new System.Drawing.Size(100, 20);
            this.referenceValue.TabIndex = 4;
            // 
            // referenceAdviceLabel
            // 
            this.referenceAdviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.referenceAdviceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.referenceAdviceLabel.Location = new System.Drawing.Point(9, 66);
            this.referenceAdviceLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.referenceAdviceLabel.Name = "referenceAdviceLabel";
            this.referenceAdviceLabel.Size = new System.Drawing.Size(485, 32);
            this.referenceAdviceLabel.TabIndex = 3;
            this.referenceAdviceLabel.Text = "<Reference Advice>";
            this.referenceAdviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // coefficientText
            // 
            this.coefficientText.BackColor = System.Drawing.Color.Transparent;
            this.coefficientText.Location = new System.Drawing.Point(262, 21);
            this.coefficientText.Margin = new System.Windows.Forms.Padding(3);
            this.coefficientText.Name = "coefficientText";
            this.coefficientText.Size = new System.Drawing.Size(232, 18);
            this.coefficientText.TabIndex = 2;
            this.coefficientText.Text = "<Coefficient name >";
            // 
            // referenceLabel
            // 
            this.referenceLabel.BackColor = System.Drawing.Color.Transparent;
            this.referenceLabel.Location = new System.Drawing.Point(6, 48);
            this.referenceLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.referenceLabel.Name = "referenceLabel";
            this.referenceLabel.Size = new System.Drawing.Size(250, 16);
            this.referenceLabel.TabIndex = 1;
            this.referenceLabel.Text = "<Reference value : >";
            // 
            // coefficientLabel
            // 
            this.coefficientLabel.BackColor = System.Drawing.Color.Transparent;
            this.coefficientLabel.Location = new System.Drawing.Point(6, 20);
            this.coefficientLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.coefficientLabel.Name = "coefficientLabel";
            this.coefficientLabel.Size = new System.Drawing.Size(250, 16);
            this.coefficientLabel.TabIndex = 0;
            this.coefficientLabel.Text = "<Calibrated coefficient: >";
            // 
            // sensorListBox
            // 
            this.sensorListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.sensorListBox.AutoScroll = true;
            this.sensorListBox.BackColor = System.Drawing.Color.White;
            this.sensorListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sensorListBox.Location = new System.Drawing.Point(99, 128);
            this.sensorListBox.Name = "sensorListBox";
            this.sensorListBox.Size = new System.Drawing.Size(500, 295);
            this.sensorListBox.TabIndex = 6;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // StepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sensorListBox);
            this.Controls.Add(this.informationGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nextButton);
            this.Name = "StepView";
            this.Size = new System.Drawing.Size(700, 472);
            this.Controls.SetChildIndex(this.nextButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.informationGroupBox, 0);
            this.Controls.SetChildIndex(this.sensorListBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.informationGroupBox.ResumeLayout(false);
            this.informationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private CustomButton nextButton;
        private CustomButton cancelButton;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private CustomLabel referenceAdviceLabel;
        private CustomLabel coefficientText;
        private CustomLabel referenceLabel;
        private CustomLabel coefficientLabel;
        private CustomLabel unitValue;
        private System.Windows.Forms.TextBox referenceValue;
        private CustomListBox sensorListBox;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
