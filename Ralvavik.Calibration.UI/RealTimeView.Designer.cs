namespace Ralvavik.Calibration.UI
{
    using Ralvavik.Common;

    public partial class RealTimeView
    {
        private System.ComponentModel.IContainer components;

        private CustomButton backButton;

        private System.Windows.Forms.GroupBox compensationsGroupBox;

        private System.Windows.Forms.Timer timer;

        private CustomListBox realTimeListBox;

        private System.Windows.Forms.ErrorProvider errorProvider;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

        private System.Windows.Forms.GroupBox movingAverageGroupBox;

        private CustomSmallButton movingAverageButton;

        private CustomLabel movingAverageLabel;

        private System.Windows.Forms.NumericUpDown movingAverageValue;

        private CustomSmallButton refreshRateButton;

        private CustomLabel refreshRateLabel;

        private System.Windows.Forms.NumericUpDown refreshRateValue;

        private CustomButton logButton;

        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        private System.Windows.Forms.Panel configurationPanel;

        private System.Windows.Forms.Label panelHeader;

        private CustomSmallButton collapseExpandButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backButton = new CustomButton();
            this.compensationsGroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.realTimeListBox = new CustomListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.movingAverageGroupBox = new System.Windows.Forms.GroupBox();
            this.refreshRateButton = new CustomSmallButton();
            this.refreshRateLabel = new CustomLabel();
            this.refreshRateValue = new System.Windows.Forms.NumericUpDown();
            this.movingAverageButton = new CustomSmallButton();
            this.movingAverageLabel = new CustomLabel();
            this.movingAverageValue = new System.Windows.Forms.NumericUpDown();
            this.logButton = new CustomButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.configurationPanel = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Label();
            this.collapseExpandButton = new CustomSmallButton();
            this.compensationsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.movingAverageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.refreshRateValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.movingAverageValue).BeginInit();
            this.configurationPanel.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();

            // backButton
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.backButton.BackgroundImage = Properties.Resources.button;
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 548);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 14;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);

            // compensationsGroupBox
            this.compensationsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.compensationsGroupBox.Controls.Add(this.flowLayoutPanel);
            this.compensationsGroupBox.Location = new System.Drawing.Point(100, 112);
            this.compensationsGroupBox.Name = "compensationsGroupBox";
            this.compensationsGroupBox.Size = new System.Drawing.Size(500, 37);
            this.compensationsGroupBox.TabIndex = 15;
            this.compensationsGroupBox.TabStop = false;

            // flowLayoutPanel
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(494, 0);
            this.flowLayoutPanel.TabIndex = 19;

            // realTimeListBox
            this.realTimeListBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.realTimeListBox.AutoScroll = true;
            this.realTimeListBox.BackColor = System.Drawing.Color.White;
            this.realTimeListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.realTimeListBox.Location = new System.Drawing.Point(3, 191);
            this.realTimeListBox.Name = "realTimeListBox";
            this.realTimeListBox.Size = new System.Drawing.Size(694, 351);
            this.realTimeListBox.TabIndex = 16;

            // errorProvider
            this.errorProvider.ContainerControl = this;

            // movingAverageGroupBox
            this.movingAverageGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.movingAverageGroupBox.Controls.Add(this.refreshRateButton);
            this.movingAverageGroupBox.Controls.Add(this.refreshRateLabel);
            this.movingAverageGroupBox.Controls.Add(this.refreshRateValue);
            this.movingAverageGroupBox.Controls.Add(this.movingAverageButton);
            this.movingAverageGroupBox.Controls.Add(this.movingAverageLabel);
            this.movingAverageGroupBox.Controls.Add(this.movingAverageValue);
            this.movingAverageGroupBox.Location = new System.Drawing.Point(100, 24);
            this.movingAverageGroupBox.Name = "movingAverageGroupBox";
            this.movingAverageGroupBox.Size = new System.Drawing.Size(500, 82);
            this.movingAverageGroupBox.TabIndex = 19;
            this.movingAverageGroupBox.TabStop = false;

            // refreshRateButton
            this.refreshRateButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.refreshRateButton.BackgroundImage = Properties.Resources.tick;
            this.refreshRateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.refreshRateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshRateButton.Location = new System.Drawing.Point(388, 51);
            this.refreshRateButton.Name = "refreshRateButton";
            this.refreshRateButton.Size = new System.Drawing.Size(20, 20);
            this.refreshRateButton.TabIndex = 15;
            this.refreshRateButton.UseVisualStyleBackColor = false;
            this.refreshRateButton.Click += new System.EventHandler(this.refreshRateButton_Click);

            // refreshRateLabel
            this.refreshRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.refreshRateLabel.Location = new System.Drawing.Point(6, 53);
            this.refreshRateLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.refreshRateLabel.Name = "refreshRateLabel";
            this.refreshRateLabel.Size = new System.Drawing.Size(250, 16);
            this.refreshRateLabel.TabIndex = 13;
            this.refreshRateLabel.Text = "<Refresh Rate>";
            this.refreshRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // refreshRateValue
            this.refreshRateValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.refreshRateValue.Location = new System.Drawing.Point(262, 51);
            this.refreshRateValue.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.refreshRateValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.refreshRateValue.Name = "refreshRateValue";
            this.refreshRateValue.Size = new System.Drawing.Size(120, 20);
            this.refreshRateValue.TabIndex = 14;
            this.refreshRateValue.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.refreshRateValue.ValueChanged += new System.EventHandler(this.value_TextChanged);

            // movingAverageButton
            this.movingAverageButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.movingAverageButton.BackgroundImage = Properties.Resources.tick;
            this.movingAverageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.movingAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.movingAverageButton.Location = new System.Drawing.Point(388, 15);
            this.movingAverageButton.Name = "movingAverageButton";
            this.movingAverageButton.Size = new System.Drawing.Size(20, 20);
            this.movingAverageButton.TabIndex = 12;
            this.movingAverageButton.UseVisualStyleBackColor = false;
            this.movingAverageButton.Click += new System.EventHandler(this.movingAverageButton_Click);

            // movingAverageLabel
            this.movingAverageLabel.BackColor = System.Drawing.Color.Transparent;
            this.movingAverageLabel.Location = new System.Drawing.Point(6, 17);
            this.movingAverageLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.movingAverageLabel.Name = "movingAverageLabel";
            this.movingAverageLabel.Size = new System.Drawing.Size(250, 16);
            this.movingAverageLabel.TabIndex = 10;
            this.movingAverageLabel.Text = "<Set moving average>";
            this.movingAverageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // movingAverageValue
            this.movingAverageValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.movingAverageValue.Location = new System.Drawing.Point(262, 15);
            this.movingAverageValue.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.movingAverageValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.movingAverageValue.Name = "movingAverageValue";
            this.movingAverageValue.Size = new System.Drawing.Size(120, 20);
            this.movingAverageValue.TabIndex = 11;
            this.movingAverageValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.movingAverageValue.ValueChanged += new System.EventHandler(this.value_TextChanged);

            // logButton
            this.logButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.logButton.BackgroundImage = Properties.Resources.button;
            this.logButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.logButton.Location = new System.Drawing.Point(577, 548);
            this.logButton.Name = "logButton";
            this.logButton.Size = new System.Drawing.Size(120, 40);
            this.logButton.TabIndex = 20;
            this.logButton.Text = "<Log>";
            this.logButton.UseVisualStyleBackColor = true;
            this.logButton.Click += new System.EventHandler(this.logButton_Click);

            // configurationPanel
            this.configurationPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.configurationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.configurationPanel.Controls.Add(this.panelHeader);
            this.configurationPanel.Controls.Add(this.movingAverageGroupBox);
            this.configurationPanel.Controls.Add(this.compensationsGroupBox);
            this.configurationPanel.Location = new System.Drawing.Point(3, 23);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(694, 162);
            this.configurationPanel.TabIndex = 21;

            // panelHeader
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.collapseExpandButton);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(692, 21);
            this.panelHeader.TabIndex = 20;
            this.panelHeader.Text = "<Configuration>";
            this.panelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // collapseExpandButton
            this.collapseExpandButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.collapseExpandButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.collapseExpandButton.BackgroundImage = Properties.Resources.header;
            this.collapseExpandButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.collapseExpandButton.FlatAppearance.BorderSize = 0;
            this.collapseExpandButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.collapseExpandButton.Image = Properties.Resources.greenArrow;
            this.collapseExpandButton.Location = new System.Drawing.Point(672, 0);
            this.collapseExpandButton.Name = "collapseExpandButton";
            this.collapseExpandButton.Size = new System.Drawing.Size(20, 20);
            this.collapseExpandButton.TabIndex = 13;
            this.collapseExpandButton.UseVisualStyleBackColor = false;
            this.collapseExpandButton.Click += new System.EventHandler(this.collapseExpandButton_Click);

            // RealTimeView
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configurationPanel);
            this.Controls.Add(this.logButton);
            this.Controls.Add(this.realTimeListBox);
            this.Controls.Add(this.backButton);
            this.Name = "RealTimeView";
            this.Size = new System.Drawing.Size(700, 591);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.realTimeListBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.logButton, 0);
            this.Controls.SetChildIndex(this.configurationPanel, 0);
            this.compensationsGroupBox.ResumeLayout(false);
            this.compensationsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.movingAverageGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.refreshRateValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.movingAverageValue).EndInit();
            this.configurationPanel.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
