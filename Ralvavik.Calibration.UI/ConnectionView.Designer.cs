namespace Ralvavik.Calibration.UI
{
    partial class ConnectionView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionView));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.nextButton = new CustomButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.exitButton = new CustomButton();
            this.connectionBase = new ConnectionBase();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // nextButton
            // 
            this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.nextButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.nextButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.nextButton.Enabled = false;
            this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Location = new System.Drawing.Point(577, 518);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(120, 40);
            this.nextButton.TabIndex = 13;
            this.nextButton.Text = "<Next>";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox.BackgroundImage")));
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox.Location = new System.Drawing.Point(98, 22);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(500, 187);
            this.pictureBox.TabIndex = 19;
            this.pictureBox.TabStop = false;
            // 
            // exitButton
            // 
            this.exitButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.exitButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.exitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Location = new System.Drawing.Point(3, 518);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(120, 40);
            this.exitButton.TabIndex = 20;
            this.exitButton.Text = "<Exit>";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // connectionBase
            // 
            this.connectionBase.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.connectionBase.BackColor = System.Drawing.Color.Transparent;
            this.connectionBase.Location = new System.Drawing.Point(98, 215);
            this.connectionBase.Name = "connectionBase";
            this.connectionBase.RemoveEcho = false;
            this.connectionBase.Size = new System.Drawing.Size(500, 199);
            this.connectionBase.TabIndex = 21;
            this.connectionBase.DisconnectionRequested += new System.EventHandler(this.connectionBase_DisconnectionRequested);
            this.connectionBase.RefreshRequested += new System.EventHandler(this.connectionBase_RefreshRequested);
            this.connectionBase.ConnectionRequested += new System.EventHandler(this.connectionBase_ConnectionRequested);
            // 
            // ConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.connectionBase);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.nextButton);
            this.Name = "ConnectionView";
            this.Size = new System.Drawing.Size(700, 561);
            this.Controls.SetChildIndex(this.nextButton, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.exitButton, 0);
            this.Controls.SetChildIndex(this.connectionBase, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        private CustomButton nextButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pictureBox;
        private CustomButton exitButton;
        private ConnectionBase connectionBase;
    }
}
