namespace Ralvavik.Calibration.UI {
    partial class BootloadView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BootloadView));
            this.backButton = new CustomButton();
            this.connectionBase = new ConnectionBase();
            this.bootloadGroupBox = new System.Windows.Forms.GroupBox();
            this.informationMessage = new Ralvavik.Calibration.UI.CustomLabel();
            this.browseBootloadFile = new System.Windows.Forms.Label();
            this.bootloadFileTextBox = new System.Windows.Forms.TextBox();
            this.bootloadButton = new CustomButton();
            this.bootloadFileLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.bootloadGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backButton.BackgroundImage")));
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 607);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 19;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // connectionBase
            // 
            this.connectionBase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.connectionBase.BackColor = System.Drawing.Color.Transparent;
            this.connectionBase.Location = new System.Drawing.Point(94, 62);
            this.connectionBase.Name = "connectionBase";
            this.connectionBase.RemoveEcho = false;
            this.connectionBase.Size = new System.Drawing.Size(506, 199);
            this.connectionBase.TabIndex = 20;
            this.connectionBase.DisconnectionRequested += new System.EventHandler(this.connectionBase_DisconnectionRequested);
            this.connectionBase.RefreshRequested += new System.EventHandler(this.connectionBase_RefreshRequested);
            this.connectionBase.ConnectionRequested += new System.EventHandler(this.connectionBase_ConnectionRequested);
            // 
            // bootloadGroupBox
            // 
            this.bootloadGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bootloadGroupBox.Controls.Add(this.informationMessage);
            this.bootloadGroupBox.Controls.Add(this.browseBootloadFile);
            this.bootloadGroupBox.Controls.Add(this.bootloadFileTextBox);
            this.bootloadGroupBox.Controls.Add(this.bootloadButton);
            this.bootloadGroupBox.Controls.Add(this.bootloadFileLabel);
            this.bootloadGroupBox.Location = new System.Drawing.Point(94, 268);
            this.bootloadGroupBox.Name = "bootloadGroupBox";
            this.bootloadGroupBox.Size = new System.Drawing.Size(506, 143);
            this.bootloadGroupBox.TabIndex = 21;
            this.bootloadGroupBox.TabStop = false;
            // 
            // informationMessage
            // 
            this.informationMessage.BackColor = System.Drawing.Color.Transparent;
            this.informationMessage.Location = new System.Drawing.Point(6, 20);
            this.informationMessage.Margin = new System.Windows.Forms.Padding(3);
            this.informationMessage.Name = "informationMessage";
            this.informationMessage.Size = new System.Drawing.Size(494, 23);
            this.informationMessage.TabIndex = 10;
            this.informationMessage.Text = "<Information Message>";
            this.informationMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // browseBootloadFile
            // 
            this.browseBootloadFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browseBootloadFile.Image = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.browseBootloadFile.Location = new System.Drawing.Point(380, 51);
            this.browseBootloadFile.Name = "browseBootloadFile";
            this.browseBootloadFile.Size = new System.Drawing.Size(20, 20);
            this.browseBootloadFile.TabIndex = 9;
            this.browseBootloadFile.Text = "...";
            this.browseBootloadFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseBootloadFile.Click += new System.EventHandler(this.browseBootloadFile_Click);
            // 
            // bootloadFileTextBox
            // 
            this.bootloadFileTextBox.Location = new System.Drawing.Point(136, 51);
            this.bootloadFileTextBox.Name = "bootloadFileTextBox";
            this.bootloadFileTextBox.Size = new System.Drawing.Size(235, 20);
            this.bootloadFileTextBox.TabIndex = 8;
            // 
            // bootloadButton
            // 
            this.bootloadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bootloadButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.bootloadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bootloadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bootloadButton.Location = new System.Drawing.Point(380, 97);
            this.bootloadButton.Name = "bootloadButton";
            this.bootloadButton.Size = new System.Drawing.Size(120, 40);
            this.bootloadButton.TabIndex = 6;
            this.bootloadButton.Text = "<Bootload>";
            this.bootloadButton.UseVisualStyleBackColor = true;
            this.bootloadButton.Click += new System.EventHandler(this.bootloadButton_Click);
            // 
            // bootloadFileLabel
            // 
            this.bootloadFileLabel.BackColor = System.Drawing.Color.Transparent;
            this.bootloadFileLabel.Location = new System.Drawing.Point(6, 49);
            this.bootloadFileLabel.Margin = new System.Windows.Forms.Padding(3);
            this.bootloadFileLabel.Name = "bootloadFileLabel";
            this.bootloadFileLabel.Size = new System.Drawing.Size(120, 23);
            this.bootloadFileLabel.TabIndex = 0;
            this.bootloadFileLabel.Text = "<Bootload file>";
            this.bootloadFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BootloadView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bootloadGroupBox);
            this.Controls.Add(this.connectionBase);
            this.Controls.Add(this.backButton);
            this.Name = "BootloadView";
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.connectionBase, 0);
            this.Controls.SetChildIndex(this.bootloadGroupBox, 0);
            this.bootloadGroupBox.ResumeLayout(false);
            this.bootloadGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Ralvavik.Calibration.UI.CustomButton backButton;
        private ConnectionBase connectionBase;
        private System.Windows.Forms.GroupBox bootloadGroupBox;
        private CustomLabel bootloadFileLabel;
        private System.Windows.Forms.Label browseBootloadFile;
        private System.Windows.Forms.TextBox bootloadFileTextBox;
        private CustomButton bootloadButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private CustomLabel informationMessage;
    }
}
