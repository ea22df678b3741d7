namespace Ralvavik.Calibration.UI
{
    partial class MainView
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.backButton = new CustomButton();
            this.scanButton = new CustomButton();
            this.calibrateButton = new CustomButton();
            this.sensorListBox = new CustomListBox();
            this.realTimeButton = new CustomButton();
            this.configButton = new CustomButton();
            this.configLoadButton = new CustomButton();
            this.SuspendLayout();
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 459);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // scanButton
            // 
            this.scanButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.scanButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.scanButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scanButton.Location = new System.Drawing.Point(3, 22);
            this.scanButton.Name = "scanButton";
            this.scanButton.Size = new System.Drawing.Size(120, 40);
            this.scanButton.TabIndex = 1;
            this.scanButton.Text = "<Scan>";
            this.scanButton.UseVisualStyleBackColor = true;
            this.scanButton.Click += new System.EventHandler(this.scanButton_Click);
            // 
            // calibrateButton
            // 
            this.calibrateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.calibrateButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.calibrateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calibrateButton.Enabled = false;
            this.calibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.calibrateButton.Location = new System.Drawing.Point(451, 459);
            this.calibrateButton.Name = "calibrateButton";
            this.calibrateButton.Size = new System.Drawing.Size(120, 40);
            this.calibrateButton.TabIndex = 3;
            this.calibrateButton.Text = "<Calibrate>";
            this.calibrateButton.UseVisualStyleBackColor = true;
            this.calibrateButton.Click += new System.EventHandler(this.calibrateButton_Click);
            // 
            // sensorListBox
            // 
            this.sensorListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sensorListBox.AutoScroll = true;
            this.sensorListBox.BackColor = System.Drawing.Color.White;
            this.sensorListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sensorListBox.Location = new System.Drawing.Point(3, 68);
            this.sensorListBox.Name = "sensorListBox";
            this.sensorListBox.Size = new System.Drawing.Size(694, 385);
            this.sensorListBox.TabIndex = 4;
            // 
            // realTimeButton
            // 
            this.realTimeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.realTimeButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.realTimeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.realTimeButton.Enabled = false;
            this.realTimeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.realTimeButton.Location = new System.Drawing.Point(577, 459);
            this.realTimeButton.Name = "realTimeButton";
            this.realTimeButton.Size = new System.Drawing.Size(120, 40);
            this.realTimeButton.TabIndex = 5;
            this.realTimeButton.Text = "<Real time>";
            this.realTimeButton.UseVisualStyleBackColor = true;
            this.realTimeButton.Click += new System.EventHandler(this.realTimeButton_Click);
            // 
            // configButton
            // 
            this.configButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.configButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.configButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.configButton.Enabled = false;
            this.configButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configButton.Location = new System.Drawing.Point(451, 22);
            this.configButton.Name = "configButton";
            this.configButton.Size = new System.Drawing.Size(120, 40);
            this.configButton.TabIndex = 6;
            this.configButton.Text = "<Config>";
            this.configButton.UseVisualStyleBackColor = true;
            this.configButton.Click += new System.EventHandler(this.configButton_Click);
            // 
            // configLoadButton
            // 
            this.configLoadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.configLoadButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.configLoadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.configLoadButton.Enabled = false;
            this.configLoadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configLoadButton.Location = new System.Drawing.Point(577, 22);
            this.configLoadButton.Name = "configLoadButton";
            this.configLoadButton.Size = new System.Drawing.Size(120, 40);
            this.configLoadButton.TabIndex = 7;
            this.configLoadButton.Text = "<ConfigLoad>";
            this.configLoadButton.UseVisualStyleBackColor = true;
            this.configLoadButton.Click += new System.EventHandler(this.configLoadButton_Click);
            // 
            // MainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configLoadButton);
            this.Controls.Add(this.configButton);
            this.Controls.Add(this.sensorListBox);
            this.Controls.Add(this.realTimeButton);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.calibrateButton);
            this.Controls.Add(this.scanButton);
            this.Name = "MainView";
            this.Size = new System.Drawing.Size(700, 502);
            this.Controls.SetChildIndex(this.scanButton, 0);
            this.Controls.SetChildIndex(this.calibrateButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.realTimeButton, 0);
            this.Controls.SetChildIndex(this.sensorListBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.configButton, 0);
            this.Controls.SetChildIndex(this.configLoadButton, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomButton backButton;
        private CustomButton scanButton;
        private CustomButton calibrateButton;
        private CustomListBox sensorListBox;
        private CustomButton realTimeButton;
        private CustomButton configButton;
        private CustomButton configLoadButton;
    }
}
