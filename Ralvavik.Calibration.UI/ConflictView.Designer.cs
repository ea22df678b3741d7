namespace Ralvavik.Calibration.UI
{
    partial class ConflictView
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

        private void InitializeComponent()
        {
            this.automaticResolutionGroup = new System.Windows.Forms.GroupBox();
            this.stepListBox = new System.Windows.Forms.RichTextBox();
            this.detectButton = new CustomButton();
            this.conflictResolutionLabel = new CustomLabel();
            this.automaticResolutionRadioButton = new System.Windows.Forms.RadioButton();
            this.manualResolutionGroup = new System.Windows.Forms.GroupBox();
            this.serialNumberComboValue = new System.Windows.Forms.ComboBox();
            this.addressValue = new System.Windows.Forms.NumericUpDown();
            this.addressLabel = new CustomLabel();
            this.validAddressButton = new CustomSmallButton();
            this.serialNumberLabel = new CustomLabel();
            this.manualResolutionRadioButton = new System.Windows.Forms.RadioButton();
            this.backButton = new CustomButton();
            this.automaticResolutionGroup.SuspendLayout();
            this.manualResolutionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValue)).BeginInit();
            this.SuspendLayout();
            // 
            // automaticResolutionGroup
            // 
            this.automaticResolutionGroup.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.automaticResolutionGroup.Controls.Add(this.stepListBox);
            this.automaticResolutionGroup.Controls.Add(this.detectButton);
            this.automaticResolutionGroup.Controls.Add(this.conflictResolutionLabel);
            this.automaticResolutionGroup.Location = new System.Drawing.Point(101, 46);
            this.automaticResolutionGroup.Name = "automaticResolutionGroup";
            this.automaticResolutionGroup.Size = new System.Drawing.Size(500, 299);
            this.automaticResolutionGroup.TabIndex = 8;
            this.automaticResolutionGroup.TabStop = false;
            // 
            // stepListBox
            // 
            this.stepListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.stepListBox.BackColor = System.Drawing.Color.White;
            this.stepListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stepListBox.Location = new System.Drawing.Point(6, 38);
            this.stepListBox.Name = "stepListBox";
            this.stepListBox.ReadOnly = true;
            this.stepListBox.Size = new System.Drawing.Size(488, 209);
            this.stepListBox.TabIndex = 1;
            this.stepListBox.Text = "";
            // 
            // detectButton
            // 
            this.detectButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.detectButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.detectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.detectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.detectButton.Location = new System.Drawing.Point(194, 253);
            this.detectButton.Name = "detectButton";
            this.detectButton.Size = new System.Drawing.Size(120, 40);
            this.detectButton.TabIndex = 0;
            this.detectButton.Text = "<Detect>";
            this.detectButton.UseVisualStyleBackColor = true;
            this.detectButton.Click += new System.EventHandler(this.detectButton_Click);
            // 
            // conflictResolutionLabel
            // 
            this.conflictResolutionLabel.AutoSize = true;
            this.conflictResolutionLabel.BackColor = System.Drawing.Color.Transparent;
            this.conflictResolutionLabel.Location = new System.Drawing.Point(6, 19);
            this.conflictResolutionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.conflictResolutionLabel.Name = "conflictResolutionLabel";
            this.conflictResolutionLabel.Size = new System.Drawing.Size(102, 13);
            this.conflictResolutionLabel.TabIndex = 2;
            this.conflictResolutionLabel.Text = "<Conflict resolution>";
            // 
            // automaticResolutionRadioButton
            // 
            this.automaticResolutionRadioButton.AutoSize = true;
            this.automaticResolutionRadioButton.Checked = true;
            this.automaticResolutionRadioButton.Location = new System.Drawing.Point(101, 23);
            this.automaticResolutionRadioButton.Name = "automaticResolutionRadioButton";
            this.automaticResolutionRadioButton.Size = new System.Drawing.Size(132, 17);
            this.automaticResolutionRadioButton.TabIndex = 7;
            this.automaticResolutionRadioButton.TabStop = true;
            this.automaticResolutionRadioButton.Text = "<Automatic resolution>";
            this.automaticResolutionRadioButton.UseVisualStyleBackColor = true;
            // 
            // manualResolutionGroup
            // 
            this.manualResolutionGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.manualResolutionGroup.Controls.Add(this.serialNumberComboValue);
            this.manualResolutionGroup.Controls.Add(this.addressValue);
            this.manualResolutionGroup.Controls.Add(this.addressLabel);
            this.manualResolutionGroup.Controls.Add(this.validAddressButton);
            this.manualResolutionGroup.Controls.Add(this.serialNumberLabel);
            this.manualResolutionGroup.Enabled = false;
            this.manualResolutionGroup.Location = new System.Drawing.Point(101, 385);
            this.manualResolutionGroup.Name = "manualResolutionGroup";
            this.manualResolutionGroup.Size = new System.Drawing.Size(500, 53);
            this.manualResolutionGroup.TabIndex = 5;
            this.manualResolutionGroup.TabStop = false;
            // 
            // serialNumberComboValue
            // 
            this.serialNumberComboValue.FormattingEnabled = true;
            this.serialNumberComboValue.Location = new System.Drawing.Point(156, 19);
            this.serialNumberComboValue.MaxLength = 14;
            this.serialNumberComboValue.Name = "serialNumberComboValue";
            this.serialNumberComboValue.Size = new System.Drawing.Size(149, 21);
            this.serialNumberComboValue.TabIndex = 12;
            // 
            // addressValue
            // 
            this.addressValue.Location = new System.Drawing.Point(421, 20);
            this.addressValue.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.addressValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.addressValue.Name = "addressValue";
            this.addressValue.Size = new System.Drawing.Size(47, 20);
            this.addressValue.TabIndex = 11;
            this.addressValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            this.addressLabel.Location = new System.Drawing.Point(311, 22);
            this.addressLabel.Margin = new System.Windows.Forms.Padding(3);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(104, 13);
            this.addressLabel.TabIndex = 10;
            this.addressLabel.Text = "<Address>";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // validAddressButton
            // 
            this.validAddressButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.validAddressButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.validAddressButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.validAddressButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.validAddressButton.Location = new System.Drawing.Point(474, 20);
            this.validAddressButton.Name = "validAddressButton";
            this.validAddressButton.Size = new System.Drawing.Size(20, 20);
            this.validAddressButton.TabIndex = 9;
            this.validAddressButton.UseVisualStyleBackColor = false;
            this.validAddressButton.Click += new System.EventHandler(this.validAddressButton_Click);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLabel.Location = new System.Drawing.Point(9, 22);
            this.serialNumberLabel.Margin = new System.Windows.Forms.Padding(3);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(141, 13);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "<Serial number to readdress>";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // manualResolutionRadioButton
            // 
            this.manualResolutionRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.manualResolutionRadioButton.AutoSize = true;
            this.manualResolutionRadioButton.Location = new System.Drawing.Point(101, 362);
            this.manualResolutionRadioButton.Name = "manualResolutionRadioButton";
            this.manualResolutionRadioButton.Size = new System.Drawing.Size(120, 17);
            this.manualResolutionRadioButton.TabIndex = 3;
            this.manualResolutionRadioButton.Text = "<Manual resolution>";
            this.manualResolutionRadioButton.UseVisualStyleBackColor = true;
            this.manualResolutionRadioButton.CheckedChanged += new System.EventHandler(this.resolutionRadioButton_CheckedChanged);
            // 
            // backButton
            // 
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.backButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 444);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // ConflictView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.automaticResolutionGroup);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.manualResolutionGroup);
            this.Controls.Add(this.automaticResolutionRadioButton);
            this.Controls.Add(this.manualResolutionRadioButton);
            this.Name = "ConflictView";
            this.Size = new System.Drawing.Size(700, 487);
            this.Controls.SetChildIndex(this.manualResolutionRadioButton, 0);
            this.Controls.SetChildIndex(this.automaticResolutionRadioButton, 0);
            this.Controls.SetChildIndex(this.manualResolutionGroup, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.automaticResolutionGroup, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.automaticResolutionGroup.ResumeLayout(false);
            this.automaticResolutionGroup.PerformLayout();
            this.manualResolutionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addressValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomButton backButton;
        private System.Windows.Forms.RadioButton manualResolutionRadioButton;
        private System.Windows.Forms.GroupBox manualResolutionGroup;
        private System.Windows.Forms.NumericUpDown addressValue;
        private CustomLabel addressLabel;
        private CustomSmallButton validAddressButton;
        private CustomLabel serialNumberLabel;
        private System.Windows.Forms.GroupBox automaticResolutionGroup;
        private System.Windows.Forms.RichTextBox stepListBox;
        private CustomButton detectButton;
        private CustomLabel conflictResolutionLabel;
        private System.Windows.Forms.RadioButton automaticResolutionRadioButton;
        private System.Windows.Forms.ComboBox serialNumberComboValue;
    }
}
