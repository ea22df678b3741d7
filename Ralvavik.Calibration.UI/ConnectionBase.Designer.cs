namespace Ralvavik.Calibration.UI {
    partial class ConnectionBase {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionBase));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.connectionGroup = new System.Windows.Forms.GroupBox();
            this.echoCheckBox = new System.Windows.Forms.CheckBox();
            this.informationLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.portLabel = new CustomLabel();
            this.connectButton = new CustomButton();
            this.portNameLabel = new CustomLabel();
            this.portNameCombobox = new CustomCombobox();
            this.portCombobox = new CustomCombobox();
            this.connectionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // connectionGroup
            // 
            this.connectionGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.connectionGroup.Controls.Add(this.informationLabel);
            this.connectionGroup.Controls.Add(this.portLabel);
            this.connectionGroup.Controls.Add(this.connectButton);
            this.connectionGroup.Controls.Add(this.portNameLabel);
            this.connectionGroup.Controls.Add(this.echoCheckBox);
            this.connectionGroup.Controls.Add(this.portNameCombobox);
            this.connectionGroup.Controls.Add(this.portCombobox);
            this.connectionGroup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.connectionGroup.Location = new System.Drawing.Point(0, 3);
            this.connectionGroup.Name = "connectionGroup";
            this.connectionGroup.Size = new System.Drawing.Size(500, 197);
            this.connectionGroup.TabIndex = 12;
            this.connectionGroup.TabStop = false;
            // 
            // echoCheckBox
            // 
            this.echoCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.echoCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.echoCheckBox.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.echoCheckBox.Location = new System.Drawing.Point(280, 91);
            this.echoCheckBox.Name = "echoCheckBox";
            this.echoCheckBox.Size = new System.Drawing.Size(120, 17);
            this.echoCheckBox.TabIndex = 11;
            this.echoCheckBox.Text = "<Remove echo>";
            this.echoCheckBox.UseVisualStyleBackColor = true;
            // 
            // informationLabel
            // 
            this.informationLabel.Image = ((System.Drawing.Image)(resources.GetObject("informationLabel.Image")));
            this.informationLabel.Location = new System.Drawing.Point(406, 89);
            this.informationLabel.Name = "informationLabel";
            this.informationLabel.Size = new System.Drawing.Size(16, 16);
            this.informationLabel.TabIndex = 13;
            this.informationLabel.MouseEnter += new System.EventHandler(this.informationLabel_MouseEnter);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // portLabel
            // 
            this.portLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.portLabel.BackColor = System.Drawing.Color.Transparent;
            this.portLabel.Location = new System.Drawing.Point(77, 39);
            this.portLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(200, 16);
            this.portLabel.TabIndex = 9;
            this.portLabel.Text = "<Select a port : >";
            // 
            // connectButton
            // 
            this.connectButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.connectButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.connectButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.connectButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectButton.Location = new System.Drawing.Point(189, 135);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(120, 40);
            this.connectButton.TabIndex = 12;
            this.connectButton.Text = "<Connect>";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // portNameLabel
            // 
            this.portNameLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.portNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.portNameLabel.Location = new System.Drawing.Point(77, 67);
            this.portNameLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.portNameLabel.Name = "portNameLabel";
            this.portNameLabel.Size = new System.Drawing.Size(200, 16);
            this.portNameLabel.TabIndex = 7;
            this.portNameLabel.Text = "<Select a port name : >";
            // 
            // portNameCombobox
            // 
            this.portNameCombobox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.portNameCombobox.BackColor = System.Drawing.Color.White;
            this.portNameCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portNameCombobox.DropDownWidth = 120;
            this.portNameCombobox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portNameCombobox.FormattingEnabled = true;
            this.portNameCombobox.Location = new System.Drawing.Point(280, 64);
            this.portNameCombobox.Margin = new System.Windows.Forms.Padding(0);
            this.portNameCombobox.Name = "portNameCombobox";
            this.portNameCombobox.Size = new System.Drawing.Size(120, 22);
            this.portNameCombobox.TabIndex = 8;
            this.portNameCombobox.DropDown += new System.EventHandler(this.portNameCombobox_DropDown);
            // 
            // portCombobox
            // 
            this.portCombobox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.portCombobox.BackColor = System.Drawing.Color.White;
            this.portCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.portCombobox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portCombobox.FormattingEnabled = true;
            this.portCombobox.Location = new System.Drawing.Point(280, 36);
            this.portCombobox.Margin = new System.Windows.Forms.Padding(0);
            this.portCombobox.Name = "portCombobox";
            this.portCombobox.Size = new System.Drawing.Size(120, 22);
            this.portCombobox.TabIndex = 10;
            this.portCombobox.SelectedIndexChanged += new System.EventHandler(this.portCombobox_SelectedIndexChanged);
            // 
            // ConnectionBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.connectionGroup);
            this.Name = "ConnectionBase";
            this.Size = new System.Drawing.Size(500, 200);
            this.connectionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip;
        protected System.Windows.Forms.CheckBox echoCheckBox;
        protected CustomCombobox portCombobox;
        protected CustomLabel portLabel;
        protected CustomCombobox portNameCombobox;
        protected CustomLabel portNameLabel;
        protected System.Windows.Forms.GroupBox connectionGroup;
        protected CustomButton connectButton;
        protected System.Windows.Forms.Label informationLabel;
    }
}
