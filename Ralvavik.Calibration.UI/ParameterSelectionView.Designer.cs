namespace Ralvavik.Calibration.UI
{
    partial class ParameterSelectionView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backButton = new CustomButton();
            this.calibrationButton = new CustomButton();
            this.operatorNameLabel = new CustomLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.operatorNameValue = new System.Windows.Forms.ComboBox();
            this.parameterListBox = new System.Windows.Forms.Panel();
            this.parameterFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.otherFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.siteSelectionPanel = new System.Windows.Forms.Panel();
            this.siteSelectionValue = new CustomCombobox();
            this.siteSelectionLabel = new CustomLabel();
            this.siteStatePanel = new System.Windows.Forms.Panel();
            this.siteStateValue = new CustomLabel();
            this.siteStateLabel = new CustomLabel();
            this.siteNamePanel = new System.Windows.Forms.Panel();
            this.siteNameValue = new System.Windows.Forms.TextBox();
            this.siteNameLabel = new CustomLabel();
            this.rangeSelectionPanel = new System.Windows.Forms.Panel();
            this.rangeSelectionValue = new CustomCombobox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.rangeSelectionLabel = new CustomLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.informationGroupBox.SuspendLayout();
            this.parameterListBox.SuspendLayout();
            this.otherFlowLayoutPanel.SuspendLayout();
            this.siteSelectionPanel.SuspendLayout();
            this.siteStatePanel.SuspendLayout();
            this.siteNamePanel.SuspendLayout();
            this.rangeSelectionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.backButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 533);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // calibrationButton
            // 
            this.calibrationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.calibrationButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.button;
            this.calibrationButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.calibrationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.calibrationButton.Location = new System.Drawing.Point(577, 533);
            this.calibrationButton.Name = "calibrationButton";
            this.calibrationButton.Size = new System.Drawing.Size(120, 40);
            this.calibrationButton.TabIndex = 2;
            this.calibrationButton.Text = "<Calibrate>";
            this.calibrationButton.UseVisualStyleBackColor = true;
            this.calibrationButton.Click += new System.EventHandler(this.calibrationButton_Click);
            // 
            // operatorNameLabel
            // 
            this.operatorNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.operatorNameLabel.Location = new System.Drawing.Point(6, 19);
            this.operatorNameLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.operatorNameLabel.Name = "operatorNameLabel";
            this.operatorNameLabel.Size = new System.Drawing.Size(250, 16);
            this.operatorNameLabel.TabIndex = 3;
            this.operatorNameLabel.Text = "<Operator name>";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.informationGroupBox.Controls.Add(this.operatorNameValue);
            this.informationGroupBox.Controls.Add(this.operatorNameLabel);
            this.informationGroupBox.Location = new System.Drawing.Point(99, 22);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(500, 46);
            this.informationGroupBox.TabIndex = 4;
            this.informationGroupBox.TabStop = false;
            // 
            // operatorNameValue
            // 
            this.operatorNameValue.BackColor = System.Drawing.Color.White;
            this.operatorNameValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.operatorNameValue.FormattingEnabled = true;
            this.operatorNameValue.Location = new System.Drawing.Point(259, 16);
            this.operatorNameValue.Margin = new System.Windows.Forms.Padding(0);
            this.operatorNameValue.MaxLength = 16;
            this.operatorNameValue.Name = "operatorNameValue";
            this.operatorNameValue.Size = new System.Drawing.Size(167, 22);
            this.operatorNameValue.TabIndex = 4;
            // 
            // parameterListBox
            // 
            this.parameterListBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.parameterListBox.BackColor = System.Drawing.Color.White;
            this.parameterListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.parameterListBox.Controls.Add(this.parameterFlowLayoutPanel);
            this.parameterListBox.Location = new System.Drawing.Point(99, 74);
            this.parameterListBox.Name = "parameterListBox";
            this.parameterListBox.Size = new System.Drawing.Size(500, 163);
            this.parameterListBox.TabIndex = 5;
            // 
            // parameterFlowLayoutPanel
            // 
            this.parameterFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parameterFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.parameterFlowLayoutPanel.Name = "parameterFlowLayoutPanel";
            this.parameterFlowLayoutPanel.Size = new System.Drawing.Size(498, 161);
            this.parameterFlowLayoutPanel.TabIndex = 0;
            // 
            // otherFlowLayoutPanel
            // 
            this.otherFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.otherFlowLayoutPanel.Controls.Add(this.siteSelectionPanel);
            this.otherFlowLayoutPanel.Controls.Add(this.siteStatePanel);
            this.otherFlowLayoutPanel.Controls.Add(this.siteNamePanel);
            this.otherFlowLayoutPanel.Controls.Add(this.rangeSelectionPanel);
            this.otherFlowLayoutPanel.Location = new System.Drawing.Point(99, 240);
            this.otherFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.otherFlowLayoutPanel.Name = "otherFlowLayoutPanel";
            this.otherFlowLayoutPanel.Size = new System.Drawing.Size(500, 290);
            this.otherFlowLayoutPanel.TabIndex = 6;
            // 
            // siteSelectionPanel
            // 
            this.siteSelectionPanel.Controls.Add(this.siteSelectionValue);
            this.siteSelectionPanel.Controls.Add(this.siteSelectionLabel);
            this.siteSelectionPanel.Location = new System.Drawing.Point(0, 0);
            this.siteSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteSelectionPanel.Name = "siteSelectionPanel";
            this.siteSelectionPanel.Size = new System.Drawing.Size(499, 30);
            this.siteSelectionPanel.TabIndex = 0;
            // 
            // siteSelectionValue
            // 
            this.siteSelectionValue.BackColor = System.Drawing.Color.White;
            this.siteSelectionValue.DropDownHeight = 150;
            this.siteSelectionValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.siteSelectionValue.DropDownWidth = 200;
            this.siteSelectionValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.siteSelectionValue.FormattingEnabled = true;
            this.siteSelectionValue.IntegralHeight = false;
            this.siteSelectionValue.Location = new System.Drawing.Point(259, 4);
            this.siteSelectionValue.Margin = new System.Windows.Forms.Padding(0);
            this.siteSelectionValue.Name = "siteSelectionValue";
            this.siteSelectionValue.Size = new System.Drawing.Size(167, 22);
            this.siteSelectionValue.TabIndex = 1;
            this.siteSelectionValue.SelectedIndexChanged += new System.EventHandler(this.siteSelectionValue_SelectedIndexChanged);
            // 
            // siteSelectionLabel
            // 
            this.siteSelectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.siteSelectionLabel.Location = new System.Drawing.Point(3, 7);
            this.siteSelectionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.siteSelectionLabel.Name = "siteSelectionLabel";
            this.siteSelectionLabel.Size = new System.Drawing.Size(250, 16);
            this.siteSelectionLabel.TabIndex = 0;
            this.siteSelectionLabel.Text = "<Site selection>";
            // 
            // siteStatePanel
            // 
            this.siteStatePanel.Controls.Add(this.siteStateValue);
            this.siteStatePanel.Controls.Add(this.siteStateLabel);
            this.siteStatePanel.Location = new System.Drawing.Point(0, 30);
            this.siteStatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteStatePanel.Name = "siteStatePanel";
            this.siteStatePanel.Size = new System.Drawing.Size(499, 30);
            this.siteStatePanel.TabIndex = 8;
            // 
            // siteStateValue
            // 
            this.siteStateValue.AutoSize = true;
            this.siteStateValue.BackColor = System.Drawing.Color.Transparent;
            this.siteStateValue.Location = new System.Drawing.Point(262, 7);
            this.siteStateValue.Margin = new System.Windows.Forms.Padding(3);
            this.siteStateValue.Name = "siteStateValue";
            this.siteStateValue.Size = new System.Drawing.Size(44, 13);
            this.siteStateValue.TabIndex = 6;
            this.siteStateValue.Text = "<State>";
            // 
            // siteStateLabel
            // 
            this.siteStateLabel.BackColor = System.Drawing.Color.Transparent;
            this.siteStateLabel.Location = new System.Drawing.Point(3, 7);
            this.siteStateLabel.Margin = new System.Windows.Forms.Padding(3);
            this.siteStateLabel.Name = "siteStateLabel";
            this.siteStateLabel.Size = new System.Drawing.Size(250, 16);
            this.siteStateLabel.TabIndex = 0;
            this.siteStateLabel.Text = "<Site state>";
            // 
            // siteNamePanel
            // 
            this.siteNamePanel.Controls.Add(this.siteNameValue);
            this.siteNamePanel.Controls.Add(this.siteNameLabel);
            this.siteNamePanel.Location = new System.Drawing.Point(0, 60);
            this.siteNamePanel.Margin = new System.Windows.Forms.Padding(0);
            this.siteNamePanel.Name = "siteNamePanel";
            this.siteNamePanel.Size = new System.Drawing.Size(499, 30);
            this.siteNamePanel.TabIndex = 2;
            // 
            // siteNameValue
            // 
            this.siteNameValue.Location = new System.Drawing.Point(259, 3);
            this.siteNameValue.MaxLength = 8;
            this.siteNameValue.Name = "siteNameValue";
            this.siteNameValue.Size = new System.Drawing.Size(167, 20);
            this.siteNameValue.TabIndex = 1;
            // 
            // siteNameLabel
            // 
            this.siteNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.siteNameLabel.Location = new System.Drawing.Point(3, 7);
            this.siteNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.siteNameLabel.Name = "siteNameLabel";
            this.siteNameLabel.Size = new System.Drawing.Size(250, 16);
            this.siteNameLabel.TabIndex = 0;
            this.siteNameLabel.Text = "<Site name>";
            // 
            // rangeSelectionPanel
            // 
            this.rangeSelectionPanel.Controls.Add(this.rangeSelectionValue);
            this.rangeSelectionPanel.Controls.Add(this.rangeSelectionLabel);
            this.rangeSelectionPanel.Location = new System.Drawing.Point(0, 90);
            this.rangeSelectionPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rangeSelectionPanel.Name = "rangeSelectionPanel";
            this.rangeSelectionPanel.Size = new System.Drawing.Size(499, 30);
            this.rangeSelectionPanel.TabIndex = 3;
            // 
            // rangeSelectionValue
            // 
            this.rangeSelectionValue.BackColor = System.Drawing.Color.White;
            this.rangeSelectionValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rangeSelectionValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rangeSelectionValue.FormattingEnabled = true;
            this.rangeSelectionValue.Location = new System.Drawing.Point(259, 4);
            this.rangeSelectionValue.Margin = new System.Windows.Forms.Padding(0);
            this.rangeSelectionValue.Name = "rangeSelectionValue";
            this.rangeSelectionValue.Size = new System.Drawing.Size(167, 22);
            this.rangeSelectionValue.TabIndex = 2;
            // 
            // rangeSelectionLabel
            // 
            this.rangeSelectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.rangeSelectionLabel.Location = new System.Drawing.Point(3, 7);
            this.rangeSelectionLabel.Margin = new System.Windows.Forms.Padding(3);
            this.rangeSelectionLabel.Name = "rangeSelectionLabel";
            this.rangeSelectionLabel.Size = new System.Drawing.Size(250, 16);
            this.rangeSelectionLabel.TabIndex = 0;
            this.rangeSelectionLabel.Text = "<Range Selection>";
            // 
            // ParameterSelectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.calibrationButton);
            this.Controls.Add(this.otherFlowLayoutPanel);
            this.Controls.Add(this.informationGroupBox);
            this.Controls.Add(this.parameterListBox);
            this.Name = "ParameterSelectionView";
            this.Size = new System.Drawing.Size(700, 576);
            this.Controls.SetChildIndex(this.parameterListBox, 0);
            this.Controls.SetChildIndex(this.informationGroupBox, 0);
            this.Controls.SetChildIndex(this.otherFlowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.calibrationButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.informationGroupBox.ResumeLayout(false);
            this.parameterListBox.ResumeLayout(false);
            this.otherFlowLayoutPanel.ResumeLayout(false);
            this.siteSelectionPanel.ResumeLayout(false);
            this.siteStatePanel.ResumeLayout(false);
            this.siteStatePanel.PerformLayout();
            this.siteNamePanel.ResumeLayout(false);
            this.siteNamePanel.PerformLayout();
            this.rangeSelectionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private CustomButton backButton;
        private CustomButton calibrationButton;
        private CustomLabel operatorNameLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private System.Windows.Forms.ComboBox operatorNameValue;
        private System.Windows.Forms.Panel parameterListBox;
        private System.Windows.Forms.FlowLayoutPanel parameterFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel otherFlowLayoutPanel;
        private System.Windows.Forms.Panel siteSelectionPanel;
        private CustomCombobox siteSelectionValue;
        private CustomLabel siteSelectionLabel;
        private System.Windows.Forms.Panel siteNamePanel;
        private System.Windows.Forms.TextBox siteNameValue;
        private CustomLabel siteNameLabel;
        private System.Windows.Forms.Panel rangeSelectionPanel;
        private CustomCombobox rangeSelectionValue;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel siteStatePanel;
        private CustomLabel siteStateLabel;
        private CustomLabel siteStateValue;
        private CustomLabel rangeSelectionLabel;
    }
}
