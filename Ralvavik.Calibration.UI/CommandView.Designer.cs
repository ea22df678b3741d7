namespace Ralvavik.Calibration.UI {
    partial class CommandView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandView));
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.displayCommandsCheckBox = new System.Windows.Forms.CheckBox();
            this.displayResponsesCheckBox = new System.Windows.Forms.CheckBox();
            this.displayErrorsCheckBox = new System.Windows.Forms.CheckBox();
            this.saveLogButton = new Ralvavik.Calibration.UI.CustomButton();
            this.startStopButton = new Ralvavik.Calibration.UI.CustomButton();
            this.clearButton = new Ralvavik.Calibration.UI.CustomButton();
            this.closeButton = new Ralvavik.Calibration.UI.CustomButton();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.Location = new System.Drawing.Point(13, 12);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(667, 453);
            this.richTextBox.TabIndex = 19;
            this.richTextBox.Text = "";
            // 
            // displayCommandsCheckBox
            // 
            this.displayCommandsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.displayCommandsCheckBox.AutoSize = true;
            this.displayCommandsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.displayCommandsCheckBox.Checked = true;
            this.displayCommandsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayCommandsCheckBox.Location = new System.Drawing.Point(14, 471);
            this.displayCommandsCheckBox.Name = "displayCommandsCheckBox";
            this.displayCommandsCheckBox.Size = new System.Drawing.Size(127, 17);
            this.displayCommandsCheckBox.TabIndex = 21;
            this.displayCommandsCheckBox.Text = "<Display Commands>";
            this.displayCommandsCheckBox.UseVisualStyleBackColor = false;
            // 
            // displayResponsesCheckBox
            // 
            this.displayResponsesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.displayResponsesCheckBox.AutoSize = true;
            this.displayResponsesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.displayResponsesCheckBox.Checked = true;
            this.displayResponsesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayResponsesCheckBox.Location = new System.Drawing.Point(14, 494);
            this.displayResponsesCheckBox.Name = "displayResponsesCheckBox";
            this.displayResponsesCheckBox.Size = new System.Drawing.Size(128, 17);
            this.displayResponsesCheckBox.TabIndex = 22;
            this.displayResponsesCheckBox.Text = "<Display Responses>";
            this.displayResponsesCheckBox.UseVisualStyleBackColor = false;
            // 
            // displayErrorsCheckBox
            // 
            this.displayErrorsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.displayErrorsCheckBox.AutoSize = true;
            this.displayErrorsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.displayErrorsCheckBox.Checked = true;
            this.displayErrorsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayErrorsCheckBox.Location = new System.Drawing.Point(14, 517);
            this.displayErrorsCheckBox.Name = "displayErrorsCheckBox";
            this.displayErrorsCheckBox.Size = new System.Drawing.Size(102, 17);
            this.displayErrorsCheckBox.TabIndex = 23;
            this.displayErrorsCheckBox.Text = "<Display Errors>";
            this.displayErrorsCheckBox.UseVisualStyleBackColor = false;
            // 
            // saveLogButton
            // 
            this.saveLogButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveLogButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.saveLogButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveLogButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveLogButton.Location = new System.Drawing.Point(560, 564);
            this.saveLogButton.Name = "saveLogButton";
            this.saveLogButton.Size = new System.Drawing.Size(120, 40);
            this.saveLogButton.TabIndex = 20;
            this.saveLogButton.Text = "<Save>";
            this.saveLogButton.UseVisualStyleBackColor = true;
            this.saveLogButton.Click += new System.EventHandler(this.saveLogButton_Click);
            // 
            // startStopButton
            // 
            this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.startStopButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.startStopButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.startStopButton.Location = new System.Drawing.Point(308, 564);
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Size = new System.Drawing.Size(120, 40);
            this.startStopButton.TabIndex = 0;
            this.startStopButton.Text = "<Start>";
            this.startStopButton.UseVisualStyleBackColor = true;
            this.startStopButton.Click += new System.EventHandler(this.startStopButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.clearButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearButton.Location = new System.Drawing.Point(434, 564);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(120, 40);
            this.clearButton.TabIndex = 0;
            this.clearButton.Text = "<Clear>";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.closeButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.closeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Location = new System.Drawing.Point(12, 564);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(120, 40);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "<Close>";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // CommandView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(684, 616);
            this.Controls.Add(this.displayErrorsCheckBox);
            this.Controls.Add(this.displayResponsesCheckBox);
            this.Controls.Add(this.displayCommandsCheckBox);
            this.Controls.Add(this.saveLogButton);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.closeButton);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(700, 1900);
            this.MinimumSize = new System.Drawing.Size(700, 300);
            this.Name = "CommandView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommandView_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox;
        private CustomButton startStopButton;
        private CustomButton clearButton;
        private CustomButton closeButton;
        private CustomButton saveLogButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox displayCommandsCheckBox;
        private System.Windows.Forms.CheckBox displayResponsesCheckBox;
        private System.Windows.Forms.CheckBox displayErrorsCheckBox;
    }
}
