using System;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
    partial class SummaryView
    {
        private System.ComponentModel.IContainer components = null;

        private CustomButton cancelButton;
        private CustomButton validateCalibrationButton;
        private CustomButton rejectCalibrationButton;
        private GroupBox informationGroupBox;
        private CustomLabel rangeValue;
        private CustomLabel rangeLabel;
        private CustomLabel descriptionLabel;
        private CustomLabel descriptionValue;
        private CustomLabel parameterValue;
        private CustomLabel parameterLabel;
        private CustomListBox logResultsListBox;
        private CustomLabel addressValue;
        private CustomLabel addressLabel;
        private Timer timer;
        private GroupBox measureControlGroupBox;
        private CustomLabel measureControlStatus;
        private CustomLabel measureControlUnit;
        private CustomLabel measureControlLabel;
        private CustomLabel measureControlValue;
        private ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cancelButton = new Ralvavik.Calibration.UI.CustomButton();
            this.validateCalibrationButton = new Ralvavik.Calibration.UI.CustomButton();
            this.rejectCalibrationButton = new Ralvavik.Calibration.UI.CustomButton();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.addressValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.addressLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.rangeValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.rangeLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.descriptionLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.descriptionValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.parameterValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.parameterLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.logResultsListBox = new Ralvavik.Calibration.UI.CustomListBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.measureControlGroupBox = new System.Windows.Forms.GroupBox();
            this.measureControlStatus = new Ralvavik.Calibration.UI.CustomLabel();
            this.measureControlUnit = new Ralvavik.Calibration.UI.CustomLabel();
            this.measureControlLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.measureControlValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.toolTip = new ToolTip(this.components);

            this.informationGroupBox.SuspendLayout();
            this.measureControlGroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.cancelButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.cancelButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.Location = new System.Drawing.Point(3, 482);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(120, 40);
            this.cancelButton.TabIndex = 19;
            this.cancelButton.Text = "<Cancel>";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // validateCalibrationButton
            // 
            this.validateCalibrationButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.validateCalibrationButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.validateCalibrationButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.validateCalibrationButton.FlatStyle = FlatStyle.Flat;
            this.validateCalibrationButton.Location = new System.Drawing.Point(451, 482);
            this.validateCalibrationButton.Name = "validateCalibrationButton";
            this.validateCalibrationButton.Size = new System.Drawing.Size(120, 40);
            this.validateCalibrationButton.TabIndex = 20;
            this.validateCalibrationButton.Text = "<Validate>";
            this.validateCalibrationButton.UseVisualStyleBackColor = true;
            this.validateCalibrationButton.Click += new System.EventHandler(this.validateCalibrationButton_Click);
            // 
            // rejectCalibrationButton
            // 
            this.rejectCalibrationButton.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.rejectCalibrationButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.rejectCalibrationButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.rejectCalibrationButton.FlatStyle = FlatStyle.Flat;
            this.rejectCalibrationButton.Location = new System.Drawing.Point(577, 482);
            this.rejectCalibrationButton.Name = "rejectCalibrationButton";
            this.rejectCalibrationButton.Size = new System.Drawing.Size(120, 40);
            this.rejectCalibrationButton.TabIndex = 21;
            this.rejectCalibrationButton.Text = "<Reject>";
            this.rejectCalibrationButton.UseVisualStyleBackColor = true;
            this.rejectCalibrationButton.Click += new System.EventHandler(this.rejectCalibrationButton_Click);
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add(this.addressValue);
            this.informationGroupBox.Controls.Add(this.addressLabel);
            this.informationGroupBox.Controls.Add(this.rangeValue);
            this.informationGroupBox.Controls.Add(this.rangeLabel);
            this.informationGroupBox.Controls.Add(this.descriptionLabel);
            this.informationGroupBox.Controls.Add(this.descriptionValue);
            this.informationGroupBox.Controls.Add(this.parameterValue);
            this.informationGroupBox.Controls.Add(this.parameterLabel);
            this.informationGroupBox.Location = new System.Drawing.Point(102, 22);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(500, 147);
            this.informationGroupBox.TabIndex = 22;
            this.informationGroupBox.TabStop = false;
            this.informationGroupBox.Anchor = AnchorStyles.Top;
            // 
            // addressValue
            // 
            this.addressValue.BackColor = System.Drawing.Color.Transparent;
            this.addressValue.Location = new System.Drawing.Point(262, 49);
            this.addressValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.addressValue.Name = "addressValue";
            this.addressValue.Size = new System.Drawing.Size(232, 16);
            this.addressValue.TabIndex = 9;
            this.addressValue.Text = "<value>";
            this.addressValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            this.addressLabel.Location = new System.Drawing.Point(6, 49);
            this.addressLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(250, 16);
            this.addressLabel.TabIndex = 8;
            this.addressLabel.Text = "<Address>";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rangeValue
            // 
            this.rangeValue.BackColor = System.Drawing.Color.Transparent;
            this.rangeValue.Location = new System.Drawing.Point(262, 115);
            this.rangeValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.rangeValue.Name = "rangeValue";
            this.rangeValue.Size = new System.Drawing.Size(232, 16);
            this.rangeValue.TabIndex = 7;
            this.rangeValue.Text = "<value>";
            this.rangeValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rangeLabel
            // 
            this.rangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.rangeLabel.Location = new System.Drawing.Point(6, 115);
            this.rangeLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(250, 16);
            this.rangeLabel.TabIndex = 6;
            this.rangeLabel.Text = "<Range>";
            this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Location = new System.Drawing.Point(6, 16);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(250, 16);
            this.descriptionLabel.TabIndex = 0;
            this.descriptionLabel.Text = "<Description>";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descriptionValue
            // 
            this.descriptionValue.BackColor = System.Drawing.Color.Transparent;
            this.descriptionValue.Location = new System.Drawing.Point(262, 16);
            this.descriptionValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.descriptionValue.Name = "descriptionValue";
            this.descriptionValue.Size = new System.Drawing.Size(232, 16);
            this.descriptionValue.TabIndex = 2;
            this.descriptionValue.Text = "<value>";
            this.descriptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // parameterValue
            // 
            this.parameterValue.BackColor = System.Drawing.Color.Transparent;
            this.parameterValue.Location = new System.Drawing.Point(262, 82);
            this.parameterValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.parameterValue.Name = "parameterValue";
            this.parameterValue.Size = new System.Drawing.Size(232, 16);
            this.parameterValue.TabIndex = 5;
            this.parameterValue.Text = "<value>";
            this.parameterValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // parameterLabel
            // 
            this.parameterLabel.BackColor = System.Drawing.Color.Transparent;
            this.parameterLabel.Location = new System.Drawing.Point(6, 82);
            this.parameterLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.parameterLabel.Name = "parameterLabel";
            this.parameterLabel.Size = new System.Drawing.Size(250, 16);
            this.parameterLabel.TabIndex = 1;
            this.parameterLabel.Text = "<Operator name>";
            this.parameterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // logResultsListBox
            // 
            this.logResultsListBox.AutoScroll = true;
            this.logResultsListBox.BackColor = System.Drawing.Color.White;
            this.logResultsListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.logResultsListBox.Location = new System.Drawing.Point(102, 175);
            this.logResultsListBox.Name = "logResultsListBox";
            this.logResultsListBox.Size = new System.Drawing.Size(500, 110);
            this.logResultsListBox.TabIndex = 23;
            this.logResultsListBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            // 
            // measureControlGroupBox
            // 
            this.measureControlGroupBox.Anchor = AnchorStyles.Top;
            this.measureControlGroupBox.Controls.Add(this.measureControlStatus);
            this.measureControlGroupBox.Controls.Add(this.measureControlUnit);
            this.measureControlGroupBox.Controls.Add(this.measureControlLabel);
            this.measureControlGroupBox.Controls.Add(this.measureControlValue);
            this.measureControlGroupBox.Location = new System.Drawing.Point(102, 291);
            this.measureControlGroupBox.Name = "measureControlGroupBox";
            this.measureControlGroupBox.Size = new System.Drawing.Size(500, 47);
            this.measureControlGroupBox.TabIndex = 23;
            this.measureControlGroupBox.TabStop = false;
            // 
            // measureControlStatus
            // 
            this.measureControlStatus.BackColor = System.Drawing.Color.Transparent;
            this.measureControlStatus.Image = global::Ralvavik.Calibration.UI.Properties.Resources.error;
            this.measureControlStatus.Location = new System.Drawing.Point(414, 16);
            this.measureControlStatus.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.measureControlStatus.Name = "measureControlStatus";
            this.measureControlStatus.Size = new System.Drawing.Size(16, 16);
            this.measureControlStatus.TabIndex = 4;
            this.measureControlStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // measureControlUnit
            // 
            this.measureControlUnit.BackColor = System.Drawing.Color.Transparent;
            this.measureControlUnit.Location = new System.Drawing.Point(348, 16);
            this.measureControlUnit.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.measureControlUnit.Name = "measureControlUnit";
            this.measureControlUnit.Size = new System.Drawing.Size(60, 16);
            this.measureControlUnit.TabIndex = 3;
            this.measureControlUnit.Text = "<unit>";
            this.measureControlUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // measureControlLabel
            // 
            this.measureControlLabel.BackColor = System.Drawing.Color.Transparent;
            this.measureControlLabel.Location = new System.Drawing.Point(6, 16);
            this.measureControlLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.measureControlLabel.Name = "measureControlLabel";
            this.measureControlLabel.Size = new System.Drawing.Size(250, 16);
            this.measureControlLabel.TabIndex = 0;
            this.measureControlLabel.Text = "<Measure Control>";
            this.measureControlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // measureControlValue
            // 
            this.measureControlValue.BackColor = System.Drawing.Color.Transparent;
            this.measureControlValue.Location = new System.Drawing.Point(262, 16);
            this.measureControlValue.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.measureControlValue.Name = "measureControlValue";
            this.measureControlValue.Size = new System.Drawing.Size(80, 16);
            this.measureControlValue.TabIndex = 2;
            this.measureControlValue.Text = "<value>";
            this.measureControlValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.measureControlGroupBox);
            this.Controls.Add(this.logResultsListBox);
            this.Controls.Add(this.informationGroupBox);
            this.Controls.Add(this.rejectCalibrationButton);
            this.Controls.Add(this.validateCalibrationButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "SummaryView";
            this.Size = new System.Drawing.Size(700, 525);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.validateCalibrationButton, 0);
            this.Controls.SetChildIndex(this.rejectCalibrationButton, 0);
            this.Controls.SetChildIndex(this.informationGroupBox, 0);
            this.Controls.SetChildIndex(this.logResultsListBox, 0);
            this.Controls.SetChildIndex(this.measureControlGroupBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.informationGroupBox.ResumeLayout(false);
            this.measureControlGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
