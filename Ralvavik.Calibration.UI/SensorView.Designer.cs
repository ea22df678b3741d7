namespace Ralvavik.Calibration.UI
{
    partial class SensorView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorView));
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.bootLoadButton = new CustomPictureBox();
            this.serialNumberLabel = new CustomLabel();
            this.serialNumberValue = new CustomLabel();
            this.descriptionValue = new CustomLabel();
            this.hardwareVersionLabel = new CustomLabel();
            this.descriptionLabel = new CustomLabel();
            this.hardwareValue = new CustomLabel();
            this.firmwareVersionLabel = new CustomLabel();
            this.firmwareValue = new CustomLabel();
            this.actionsGroupBox = new System.Windows.Forms.GroupBox();
            this.actionLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addressPanel = new System.Windows.Forms.Panel();
            this.changeAddressButton = new CustomSmallButton();
            this.addressLabel = new CustomLabel();
            this.addressValue = new System.Windows.Forms.NumericUpDown();
            this.sdi12AddressPanel = new System.Windows.Forms.Panel();
            this.changeSdi12AddressButton = new CustomSmallButton();
            this.sdi12AddressLabel = new CustomLabel();
            this.sdi12AddressValue = new System.Windows.Forms.NumericUpDown();
            this.userSettingsButton = new CustomButton();
            this.parameterListBox = new CustomListBox();
            this.compensationGroupBox = new System.Windows.Forms.GroupBox();
            this.compensationLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.compensation0Panel = new System.Windows.Forms.Panel();
            this.compensation0Button = new CustomSmallButton();
            this.compensation0Unit = new CustomLabel();
            this.compensation0Value = new System.Windows.Forms.TextBox();
            this.compensation0Label = new CustomLabel();
            this.applyCompensation0Checkbox = new System.Windows.Forms.CheckBox();
            this.compensation1Panel = new System.Windows.Forms.Panel();
            this.compensation1Button = new CustomSmallButton();
            this.applyCompensation1Checkbox = new System.Windows.Forms.CheckBox();
            this.compensation1Unit = new CustomLabel();
            this.compensation1Value = new System.Windows.Forms.TextBox();
            this.compensation1Label = new CustomLabel();
            this.compensation2Panel = new System.Windows.Forms.Panel();
            this.compensation2Button = new CustomSmallButton();
            this.applyCompensation2Checkbox = new System.Windows.Forms.CheckBox();
            this.compensation2Unit = new CustomLabel();
            this.compensation2Value = new System.Windows.Forms.TextBox();
            this.compensation2Label = new CustomLabel();
            this.compensation3Panel = new System.Windows.Forms.Panel();
            this.compensation3Button = new CustomSmallButton();
            this.applyCompensation3Checkbox = new System.Windows.Forms.CheckBox();
            this.compensation3Unit = new CustomLabel();
            this.compensation3Value = new System.Windows.Forms.TextBox();
            this.compensation3Label = new CustomLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.backButton = new CustomButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.refreshButton = new CustomButton();
            this.flowLayoutPanel.SuspendLayout();
            this.informationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bootLoadButton)).BeginInit();
            this.actionsGroupBox.SuspendLayout();
            this.actionLayoutPanel.SuspendLayout();
            this.addressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValue)).BeginInit();
            this.sdi12AddressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sdi12AddressValue)).BeginInit();
            this.compensationGroupBox.SuspendLayout();
            this.compensationLayoutPanel.SuspendLayout();
            this.compensation0Panel.SuspendLayout();
            this.compensation1Panel.SuspendLayout();
            this.compensation2Panel.SuspendLayout();
            this.compensation3Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flowLayoutPanel.Controls.Add(this.informationGroupBox);
            this.flowLayoutPanel.Controls.Add(this.actionsGroupBox);
            this.flowLayoutPanel.Controls.Add(this.parameterListBox);
            this.flowLayoutPanel.Controls.Add(this.compensationGroupBox);
            this.flowLayoutPanel.Location = new System.Drawing.Point(98, 18);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(500, 583);
            this.flowLayoutPanel.TabIndex = 15;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.informationGroupBox.Controls.Add(this.bootLoadButton);
            this.informationGroupBox.Controls.Add(this.serialNumberLabel);
            this.informationGroupBox.Controls.Add(this.serialNumberValue);
            this.informationGroupBox.Controls.Add(this.descriptionValue);
            this.informationGroupBox.Controls.Add(this.hardwareVersionLabel);
            this.informationGroupBox.Controls.Add(this.descriptionLabel);
            this.informationGroupBox.Controls.Add(this.hardwareValue);
            this.informationGroupBox.Controls.Add(this.firmwareVersionLabel);
            this.informationGroupBox.Controls.Add(this.firmwareValue);
            this.informationGroupBox.Location = new System.Drawing.Point(3, 3);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new System.Drawing.Size(497, 126);
            this.informationGroupBox.TabIndex = 10;
            this.informationGroupBox.TabStop = false;
            // 
            // bootLoadButton
            // 
            this.bootLoadButton.BackColor = System.Drawing.Color.Transparent;
            this.bootLoadButton.Image = Properties.Resources.update;
            this.bootLoadButton.Location = new System.Drawing.Point(362, 72);
            this.bootLoadButton.Name = "bootLoadButton";
            this.bootLoadButton.Size = new System.Drawing.Size(16, 16);
            this.bootLoadButton.TabIndex = 8;
            this.bootLoadButton.TabStop = false;
            this.bootLoadButton.Click += new System.EventHandler(this.bootLoadButton_Click);
            this.bootLoadButton.MouseEnter += new System.EventHandler(this.bootLoadButton_MouseEnter);
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberLabel.Location = new System.Drawing.Point(6, 16);
            this.serialNumberLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Size = new System.Drawing.Size(250, 16);
            this.serialNumberLabel.TabIndex = 0;
            this.serialNumberLabel.Text = "<SerialNumber>";
            this.serialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serialNumberValue
            // 
            this.serialNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.serialNumberValue.Location = new System.Drawing.Point(269, 18);
            this.serialNumberValue.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.serialNumberValue.Name = "serialNumberValue";
            this.serialNumberValue.Size = new System.Drawing.Size(215, 14);
            this.serialNumberValue.TabIndex = 2;
            this.serialNumberValue.Text = "<value>";
            this.serialNumberValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descriptionValue
            // 
            this.descriptionValue.BackColor = System.Drawing.Color.Transparent;
            this.descriptionValue.Location = new System.Drawing.Point(269, 45);
            this.descriptionValue.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.descriptionValue.Name = "descriptionValue";
            this.descriptionValue.Size = new System.Drawing.Size(215, 14);
            this.descriptionValue.TabIndex = 5;
            this.descriptionValue.Text = "<value>";
            this.descriptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hardwareVersionLabel
            // 
            this.hardwareVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.hardwareVersionLabel.Location = new System.Drawing.Point(6, 97);
            this.hardwareVersionLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.hardwareVersionLabel.Name = "hardwareVersionLabel";
            this.hardwareVersionLabel.Size = new System.Drawing.Size(250, 16);
            this.hardwareVersionLabel.TabIndex = 4;
            this.hardwareVersionLabel.Text = "<Hardware>";
            this.hardwareVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Location = new System.Drawing.Point(6, 43);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(250, 16);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "<Description>";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hardwareValue
            // 
            this.hardwareValue.BackColor = System.Drawing.Color.Transparent;
            this.hardwareValue.Location = new System.Drawing.Point(269, 99);
            this.hardwareValue.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.hardwareValue.Name = "hardwareValue";
            this.hardwareValue.Size = new System.Drawing.Size(215, 14);
            this.hardwareValue.TabIndex = 7;
            this.hardwareValue.Text = "<value>";
            this.hardwareValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareVersionLabel
            // 
            this.firmwareVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.firmwareVersionLabel.Location = new System.Drawing.Point(6, 70);
            this.firmwareVersionLabel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.firmwareVersionLabel.Name = "firmwareVersionLabel";
            this.firmwareVersionLabel.Size = new System.Drawing.Size(250, 16);
            this.firmwareVersionLabel.TabIndex = 3;
            this.firmwareVersionLabel.Text = "<Firmware>";
            this.firmwareVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // firmwareValue
            // 
            this.firmwareValue.BackColor = System.Drawing.Color.Transparent;
            this.firmwareValue.Location = new System.Drawing.Point(269, 72);
            this.firmwareValue.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.firmwareValue.Name = "firmwareValue";
            this.firmwareValue.Size = new System.Drawing.Size(80, 14);
            this.firmwareValue.TabIndex = 6;
            this.firmwareValue.Text = "<value>";
            this.firmwareValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // actionsGroupBox
            // 
            this.actionsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.actionsGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.actionsGroupBox.Controls.Add(this.actionLayoutPanel);
            this.actionsGroupBox.Location = new System.Drawing.Point(3, 135);
            this.actionsGroupBox.Name = "actionsGroupBox";
            this.actionsGroupBox.Size = new System.Drawing.Size(497, 131);
            this.actionsGroupBox.TabIndex = 11;
            this.actionsGroupBox.TabStop = false;
            // 
            // actionLayoutPanel
            // 
            this.actionLayoutPanel.AutoSize = true;
            this.actionLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.actionLayoutPanel.Controls.Add(this.addressPanel);
            this.actionLayoutPanel.Controls.Add(this.sdi12AddressPanel);
            this.actionLayoutPanel.Controls.Add(this.userSettingsButton);
            this.actionLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.actionLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.actionLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.actionLayoutPanel.Name = "actionLayoutPanel";
            this.actionLayoutPanel.Size = new System.Drawing.Size(491, 106);
            this.actionLayoutPanel.TabIndex = 16;
            // 
            // addressPanel
            // 
            this.addressPanel.Controls.Add(this.changeAddressButton);
            this.addressPanel.Controls.Add(this.addressLabel);
            this.addressPanel.Controls.Add(this.addressValue);
            this.addressPanel.Location = new System.Drawing.Point(0, 0);
            this.addressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.addressPanel.Name = "addressPanel";
            this.addressPanel.Size = new System.Drawing.Size(491, 30);
            this.addressPanel.TabIndex = 15;
            // 
            // changeAddressButton
            // 
            this.changeAddressButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.changeAddressButton.BackgroundImage = Properties.Resources.tick;
            this.changeAddressButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.changeAddressButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changeAddressButton.Location = new System.Drawing.Point(402, 3);
            this.changeAddressButton.Name = "changeAddressButton";
            this.changeAddressButton.Size = new System.Drawing.Size(20, 20);
            this.changeAddressButton.TabIndex = 9;
            this.changeAddressButton.UseVisualStyleBackColor = false;
            this.changeAddressButton.Click += new System.EventHandler(this.changeAddressButton_Click);
            // 
            // addressLabel
            // 
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            this.addressLabel.Location = new System.Drawing.Point(3, 7);
            this.addressLabel.Margin = new System.Windows.Forms.Padding(10);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(250, 16);
            this.addressLabel.TabIndex = 2;
            this.addressLabel.Text = "<Address>";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addressValue
            // 
            this.addressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressValue.Location = new System.Drawing.Point(269, 5);
            this.addressValue.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.addressValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.addressValue.Name = "addressValue";
            this.addressValue.Size = new System.Drawing.Size(120, 20);
            this.addressValue.TabIndex = 8;
            this.addressValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.addressValue.ValueChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // sdi12AddressPanel
            // 
            this.sdi12AddressPanel.Controls.Add(this.changeSdi12AddressButton);
            this.sdi12AddressPanel.Controls.Add(this.sdi12AddressLabel);
            this.sdi12AddressPanel.Controls.Add(this.sdi12AddressValue);
            this.sdi12AddressPanel.Location = new System.Drawing.Point(0, 30);
            this.sdi12AddressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sdi12AddressPanel.Name = "sdi12AddressPanel";
            this.sdi12AddressPanel.Size = new System.Drawing.Size(491, 30);
            this.sdi12AddressPanel.TabIndex = 16;
            // 
            // changeSdi12AddressButton
            // 
            this.changeSdi12AddressButton.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.changeSdi12AddressButton.BackgroundImage = Properties.Resources.tick;
            this.changeSdi12AddressButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.changeSdi12AddressButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.changeSdi12AddressButton.Location = new System.Drawing.Point(402, 3);
            this.changeSdi12AddressButton.Name = "changeSdi12AddressButton";
            this.changeSdi12AddressButton.Size = new System.Drawing.Size(20, 20);
            this.changeSdi12AddressButton.TabIndex = 9;
            this.changeSdi12AddressButton.UseVisualStyleBackColor = false;
            this.changeSdi12AddressButton.Click += new System.EventHandler(this.changeSdi12AddressButton_Click);
            // 
            // sdi12AddressLabel
            // 
            this.sdi12AddressLabel.BackColor = System.Drawing.Color.Transparent;
            this.sdi12AddressLabel.Location = new System.Drawing.Point(3, 7);
            this.sdi12AddressLabel.Margin = new System.Windows.Forms.Padding(10);
            this.sdi12AddressLabel.Name = "sdi12AddressLabel";
            this.sdi12AddressLabel.Size = new System.Drawing.Size(250, 16);
            this.sdi12AddressLabel.TabIndex = 2;
            this.sdi12AddressLabel.Text = "<Sdi12 Address>";
            this.sdi12AddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sdi12AddressValue
            // 
            this.sdi12AddressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sdi12AddressValue.Location = new System.Drawing.Point(269, 5);
            this.sdi12AddressValue.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.sdi12AddressValue.Name = "sdi12AddressValue";
            this.sdi12AddressValue.Size = new System.Drawing.Size(120, 20);
            this.sdi12AddressValue.TabIndex = 8;
            this.sdi12AddressValue.ValueChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // userSettingsButton
            // 
            this.userSettingsButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.userSettingsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSettingsButton.BackgroundImage")));
            this.userSettingsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userSettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.userSettingsButton.Location = new System.Drawing.Point(185, 63);
            this.userSettingsButton.Name = "userSettingsButton";
            this.userSettingsButton.Size = new System.Drawing.Size(120, 40);
            this.userSettingsButton.TabIndex = 20;
            this.userSettingsButton.Text = "<UserSettings>";
            this.userSettingsButton.UseVisualStyleBackColor = true;
            this.userSettingsButton.Click += new System.EventHandler(this.userSettingsButton_Click);
            // 
            // parameterListBox
            // 
            this.parameterListBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.parameterListBox.AutoScroll = true;
            this.parameterListBox.BackColor = System.Drawing.Color.White;
            this.parameterListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel.SetFlowBreak(this.parameterListBox, true);
            this.parameterListBox.Location = new System.Drawing.Point(3, 272);
            this.parameterListBox.Name = "parameterListBox";
            this.parameterListBox.Size = new System.Drawing.Size(497, 134);
            this.parameterListBox.TabIndex = 14;
            // 
            // compensationGroupBox
            // 
            this.compensationGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.compensationGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.compensationGroupBox.Controls.Add(this.compensationLayoutPanel);
            this.compensationGroupBox.Location = new System.Drawing.Point(3, 412);
            this.compensationGroupBox.Name = "compensationGroupBox";
            this.compensationGroupBox.Size = new System.Drawing.Size(497, 158);
            this.compensationGroupBox.TabIndex = 16;
            this.compensationGroupBox.TabStop = false;
            // 
            // compensationLayoutPanel
            // 
            this.compensationLayoutPanel.AutoSize = true;
            this.compensationLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.compensationLayoutPanel.Controls.Add(this.compensation0Panel);
            this.compensationLayoutPanel.Controls.Add(this.compensation1Panel);
            this.compensationLayoutPanel.Controls.Add(this.compensation2Panel);
            this.compensationLayoutPanel.Controls.Add(this.compensation3Panel);
            this.compensationLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.compensationLayoutPanel.Location = new System.Drawing.Point(3, 16);
            this.compensationLayoutPanel.Name = "compensationLayoutPanel";
            this.compensationLayoutPanel.Size = new System.Drawing.Size(491, 120);
            this.compensationLayoutPanel.TabIndex = 16;
            // 
            // compensation0Panel
            // 
            this.compensation0Panel.Controls.Add(this.compensation0Button);
            this.compensation0Panel.Controls.Add(this.compensation0Unit);
            this.compensation0Panel.Controls.Add(this.compensation0Value);
            this.compensation0Panel.Controls.Add(this.compensation0Label);
            this.compensation0Panel.Controls.Add(this.applyCompensation0Checkbox);
            this.compensation0Panel.Location = new System.Drawing.Point(0, 0);
            this.compensation0Panel.Margin = new System.Windows.Forms.Padding(0);
            this.compensation0Panel.Name = "compensation0Panel";
            this.compensation0Panel.Size = new System.Drawing.Size(491, 30);
            this.compensation0Panel.TabIndex = 16;
            this.compensation0Panel.Tag = Compensation.Temperature;
            // 
            // compensation0Button
            // 
            this.compensation0Button.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.compensation0Button.BackgroundImage = Properties.Resources.tick;
            this.compensation0Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compensation0Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compensation0Button.Location = new System.Drawing.Point(402, 3);
            this.compensation0Button.Name = "compensation0Button";
            this.compensation0Button.Size = new System.Drawing.Size(20, 20);
            this.compensation0Button.TabIndex = 10;
            this.compensation0Button.UseVisualStyleBackColor = false;
            this.compensation0Button.Click += new System.EventHandler(this.compensationButton_Click);
            this.compensation0Button.MouseEnter += new System.EventHandler(this.validateCompensationButton_MouseEnter);
            // 
            // compensation0Unit
            // 
            this.compensation0Unit.BackColor = System.Drawing.Color.Transparent;
            this.compensation0Unit.Location = new System.Drawing.Point(356, 6);
            this.compensation0Unit.Margin = new System.Windows.Forms.Padding(3);
            this.compensation0Unit.Name = "compensation0Unit";
            this.compensation0Unit.Size = new System.Drawing.Size(38, 13);
            this.compensation0Unit.TabIndex = 2;
            this.compensation0Unit.Text = "<Unit>";
            // 
            // compensation0Value
            // 
            this.compensation0Value.Location = new System.Drawing.Point(269, 3);
            this.compensation0Value.Name = "compensation0Value";
            this.compensation0Value.Size = new System.Drawing.Size(75, 20);
            this.compensation0Value.TabIndex = 1;
            this.compensation0Value.TextChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // compensation0Label
            // 
            this.compensation0Label.BackColor = System.Drawing.Color.Transparent;
            this.compensation0Label.Location = new System.Drawing.Point(24, 8);
            this.compensation0Label.Margin = new System.Windows.Forms.Padding(3);
            this.compensation0Label.Name = "compensation0Label";
            this.compensation0Label.Size = new System.Drawing.Size(239, 12);
            this.compensation0Label.TabIndex = 0;
            this.compensation0Label.Text = "<Compensation 0>";
            // 
            // applyCompensation0Checkbox
            // 
            this.applyCompensation0Checkbox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.applyCompensation0Checkbox.AutoSize = true;
            this.applyCompensation0Checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.applyCompensation0Checkbox.Location = new System.Drawing.Point(6, 8);
            this.applyCompensation0Checkbox.Name = "applyCompensation0Checkbox";
            this.applyCompensation0Checkbox.Size = new System.Drawing.Size(12, 11);
            this.applyCompensation0Checkbox.TabIndex = 12;
            this.applyCompensation0Checkbox.UseVisualStyleBackColor = true;
            this.applyCompensation0Checkbox.CheckedChanged += new System.EventHandler(this.applyCompensationCheckbox_CheckedChanged);
            this.applyCompensation0Checkbox.MouseEnter += new System.EventHandler(this.applyCompensationCheckbox_MouseEnter);
            // 
            // compensation1Panel
            // 
            this.compensation1Panel.Controls.Add(this.compensation1Button);
            this.compensation1Panel.Controls.Add(this.applyCompensation1Checkbox);
            this.compensation1Panel.Controls.Add(this.compensation1Unit);
            this.compensation1Panel.Controls.Add(this.compensation1Value);
            this.compensation1Panel.Controls.Add(this.compensation1Label);
            this.compensation1Panel.Location = new System.Drawing.Point(0, 30);
            this.compensation1Panel.Margin = new System.Windows.Forms.Padding(0);
            this.compensation1Panel.Name = "compensation1Panel";
            this.compensation1Panel.Size = new System.Drawing.Size(491, 30);
            this.compensation1Panel.TabIndex = 17;
            this.compensation1Panel.Tag = Compensation.Salinity;
            // 
            // compensation1Button
            // 
            this.compensation1Button.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.compensation1Button.BackgroundImage = Properties.Resources.tick;
            this.compensation1Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compensation1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compensation1Button.Location = new System.Drawing.Point(402, 3);
            this.compensation1Button.Name = "compensation1Button";
            this.compensation1Button.Size = new System.Drawing.Size(20, 20);
            this.compensation1Button.TabIndex = 13;
            this.compensation1Button.UseVisualStyleBackColor = false;
            this.compensation1Button.Click += new System.EventHandler(this.compensationButton_Click);
            this.compensation1Button.MouseEnter += new System.EventHandler(this.validateCompensationButton_MouseEnter);
            // 
            // applyCompensation1Checkbox
            // 
            this.applyCompensation1Checkbox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.applyCompensation1Checkbox.AutoSize = true;
            this.applyCompensation1Checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.applyCompensation1Checkbox.Location = new System.Drawing.Point(6, 8);
            this.applyCompensation1Checkbox.Name = "applyCompensation1Checkbox";
            this.applyCompensation1Checkbox.Size = new System.Drawing.Size(12, 11);
            this.applyCompensation1Checkbox.TabIndex = 13;
            this.applyCompensation1Checkbox.UseVisualStyleBackColor = true;
            this.applyCompensation1Checkbox.Click += new System.EventHandler(this.applyCompensationCheckbox_CheckedChanged);
            this.applyCompensation1Checkbox.MouseEnter += new System.EventHandler(this.applyCompensationCheckbox_MouseEnter);
            // 
            // compensation1Unit
            // 
            this.compensation1Unit.BackColor = System.Drawing.Color.Transparent;
            this.compensation1Unit.Location = new System.Drawing.Point(356, 6);
            this.compensation1Unit.Margin = new System.Windows.Forms.Padding(3);
            this.compensation1Unit.Name = "compensation1Unit";
            this.compensation1Unit.Size = new System.Drawing.Size(38, 13);
            this.compensation1Unit.TabIndex = 3;
            this.compensation1Unit.Text = "<Unit>";
            // 
            // compensation1Value
            // 
            this.compensation1Value.Location = new System.Drawing.Point(269, 3);
            this.compensation1Value.Name = "compensation1Value";
            this.compensation1Value.Size = new System.Drawing.Size(75, 20);
            this.compensation1Value.TabIndex = 1;
            this.compensation1Value.TextChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // compensation1Label
            // 
            this.compensation1Label.BackColor = System.Drawing.Color.Transparent;
            this.compensation1Label.Location = new System.Drawing.Point(24, 7);
            this.compensation1Label.Margin = new System.Windows.Forms.Padding(3);
            this.compensation1Label.Name = "compensation1Label";
            this.compensation1Label.Size = new System.Drawing.Size(239, 12);
            this.compensation1Label.TabIndex = 0;
            this.compensation1Label.Text = "<Compensation 1>";
            // 
            // compensation2Panel
            // 
            this.compensation2Panel.Controls.Add(this.compensation2Button);
            this.compensation2Panel.Controls.Add(this.applyCompensation2Checkbox);
            this.compensation2Panel.Controls.Add(this.compensation2Unit);
            this.compensation2Panel.Controls.Add(this.compensation2Value);
            this.compensation2Panel.Controls.Add(this.compensation2Label);
            this.compensation2Panel.Location = new System.Drawing.Point(0, 60);
            this.compensation2Panel.Margin = new System.Windows.Forms.Padding(0);
            this.compensation2Panel.Name = "compensation2Panel";
            this.compensation2Panel.Size = new System.Drawing.Size(491, 30);
            this.compensation2Panel.TabIndex = 18;
            this.compensation2Panel.Tag = Compensation.Pressure;
            // 
            // compensation2Button
            // 
            this.compensation2Button.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.compensation2Button.BackgroundImage = Properties.Resources.tick;
            this.compensation2Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compensation2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compensation2Button.Location = new System.Drawing.Point(402, 4);
            this.compensation2Button.Name = "compensation2Button";
            this.compensation2Button.Size = new System.Drawing.Size(20, 20);
            this.compensation2Button.TabIndex = 14;
            this.compensation2Button.UseVisualStyleBackColor = false;
            this.compensation2Button.Click += new System.EventHandler(this.compensationButton_Click);
            this.compensation2Button.MouseEnter += new System.EventHandler(this.validateCompensationButton_MouseEnter);
            // 
            // applyCompensation2Checkbox
            // 
            this.applyCompensation2Checkbox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.applyCompensation2Checkbox.AutoSize = true;
            this.applyCompensation2Checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.applyCompensation2Checkbox.Location = new System.Drawing.Point(6, 9);
            this.applyCompensation2Checkbox.Name = "applyCompensation2Checkbox";
            this.applyCompensation2Checkbox.Size = new System.Drawing.Size(12, 11);
            this.applyCompensation2Checkbox.TabIndex = 14;
            this.applyCompensation2Checkbox.UseVisualStyleBackColor = true;
            this.applyCompensation2Checkbox.Click += new System.EventHandler(this.applyCompensationCheckbox_CheckedChanged);
            this.applyCompensation2Checkbox.MouseEnter += new System.EventHandler(this.applyCompensationCheckbox_MouseEnter);
            // 
            // compensation2Unit
            // 
            this.compensation2Unit.BackColor = System.Drawing.Color.Transparent;
            this.compensation2Unit.Location = new System.Drawing.Point(356, 7);
            this.compensation2Unit.Margin = new System.Windows.Forms.Padding(3);
            this.compensation2Unit.Name = "compensation2Unit";
            this.compensation2Unit.Size = new System.Drawing.Size(38, 13);
            this.compensation2Unit.TabIndex = 4;
            this.compensation2Unit.Text = "<Unit>";
            // 
            // compensation2Value
            // 
            this.compensation2Value.Location = new System.Drawing.Point(269, 4);
            this.compensation2Value.Name = "compensation2Value";
            this.compensation2Value.Size = new System.Drawing.Size(75, 20);
            this.compensation2Value.TabIndex = 1;
            this.compensation2Value.TextChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // compensation2Label
            // 
            this.compensation2Label.BackColor = System.Drawing.Color.Transparent;
            this.compensation2Label.Location = new System.Drawing.Point(24, 8);
            this.compensation2Label.Margin = new System.Windows.Forms.Padding(3);
            this.compensation2Label.Name = "compensation2Label";
            this.compensation2Label.Size = new System.Drawing.Size(239, 12);
            this.compensation2Label.TabIndex = 0;
            this.compensation2Label.Text = "<Compensation 2>";
            // 
            // compensation3Panel
            // 
            this.compensation3Panel.Controls.Add(this.compensation3Button);
            this.compensation3Panel.Controls.Add(this.applyCompensation3Checkbox);
            this.compensation3Panel.Controls.Add(this.compensation3Unit);
            this.compensation3Panel.Controls.Add(this.compensation3Value);
            this.compensation3Panel.Controls.Add(this.compensation3Label);
            this.compensation3Panel.Location = new System.Drawing.Point(0, 90);
            this.compensation3Panel.Margin = new System.Windows.Forms.Padding(0);
            this.compensation3Panel.Name = "compensation3Panel";
            this.compensation3Panel.Size = new System.Drawing.Size(491, 30);
            this.compensation3Panel.TabIndex = 19;
            this.compensation3Panel.Tag = Compensation.Conductivity;
            // 
            // compensation3Button
            // 
            this.compensation3Button.BackColor = System.Drawing.Color.FromArgb(92, 156, 204);
            this.compensation3Button.BackgroundImage = Properties.Resources.tick;
            this.compensation3Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compensation3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.compensation3Button.Location = new System.Drawing.Point(402, 4);
            this.compensation3Button.Name = "compensation3Button";
            this.compensation3Button.Size = new System.Drawing.Size(20, 20);
            this.compensation3Button.TabIndex = 15;
            this.compensation3Button.UseVisualStyleBackColor = false;
            this.compensation3Button.Click += new System.EventHandler(this.compensationButton_Click);
            this.compensation3Button.MouseEnter += new System.EventHandler(this.validateCompensationButton_MouseEnter);
            // 
            // applyCompensation3Checkbox
            // 
            this.applyCompensation3Checkbox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.applyCompensation3Checkbox.AutoSize = true;
            this.applyCompensation3Checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.applyCompensation3Checkbox.Location = new System.Drawing.Point(6, 9);
            this.applyCompensation3Checkbox.Name = "applyCompensation3Checkbox";
            this.applyCompensation3Checkbox.Size = new System.Drawing.Size(12, 11);
            this.applyCompensation3Checkbox.TabIndex = 15;
            this.applyCompensation3Checkbox.UseVisualStyleBackColor = true;
            this.applyCompensation3Checkbox.Click += new System.EventHandler(this.applyCompensationCheckbox_CheckedChanged);
            this.applyCompensation3Checkbox.MouseEnter += new System.EventHandler(this.applyCompensationCheckbox_MouseEnter);
            // 
            // compensation3Unit
            // 
            this.compensation3Unit.BackColor = System.Drawing.Color.Transparent;
            this.compensation3Unit.Location = new System.Drawing.Point(356, 7);
            this.compensation3Unit.Margin = new System.Windows.Forms.Padding(3);
            this.compensation3Unit.Name = "compensation3Unit";
            this.compensation3Unit.Size = new System.Drawing.Size(38, 13);
            this.compensation3Unit.TabIndex = 5;
            this.compensation3Unit.Text = "<Unit>";
            // 
            // compensation3Value
            // 
            this.compensation3Value.Location = new System.Drawing.Point(269, 4);
            this.compensation3Value.Name = "compensation3Value";
            this.compensation3Value.Size = new System.Drawing.Size(75, 20);
            this.compensation3Value.TabIndex = 1;
            this.compensation3Value.TextChanged += new System.EventHandler(this.value_TextChanged);
            // 
            // compensation3Label
            // 
            this.compensation3Label.BackColor = System.Drawing.Color.Transparent;
            this.compensation3Label.Location = new System.Drawing.Point(24, 8);
            this.compensation3Label.Margin = new System.Windows.Forms.Padding(3);
            this.compensation3Label.Name = "compensation3Label";
            this.compensation3Label.Size = new System.Drawing.Size(239, 12);
            this.compensation3Label.TabIndex = 0;
            this.compensation3Label.Text = "<Compensation 3>";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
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
            this.backButton.TabIndex = 13;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("refreshButton.BackgroundImage")));
            this.refreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshButton.Location = new System.Drawing.Point(577, 607);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(120, 40);
            this.refreshButton.TabIndex = 19;
            this.refreshButton.Text = "<Refresh>";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // SensorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.refreshButton);
            this.Name = "SensorView";
            this.Controls.SetChildIndex(this.refreshButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.flowLayoutPanel.ResumeLayout(false);
            this.informationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bootLoadButton)).EndInit();
            this.actionsGroupBox.ResumeLayout(false);
            this.actionsGroupBox.PerformLayout();
            this.actionLayoutPanel.ResumeLayout(false);
            this.addressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addressValue)).EndInit();
            this.sdi12AddressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sdi12AddressValue)).EndInit();
            this.compensationGroupBox.ResumeLayout(false);
            this.compensationGroupBox.PerformLayout();
            this.compensationLayoutPanel.ResumeLayout(false);
            this.compensation0Panel.ResumeLayout(false);
            this.compensation0Panel.PerformLayout();
            this.compensation1Panel.ResumeLayout(false);
            this.compensation1Panel.PerformLayout();
            this.compensation2Panel.ResumeLayout(false);
            this.compensation2Panel.PerformLayout();
            this.compensation3Panel.ResumeLayout(false);
            this.compensation3Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.NumericUpDown addressValue;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private CustomLabel serialNumberLabel;
        private CustomLabel descriptionLabel;
        private CustomLabel addressLabel;
        private CustomLabel firmwareVersionLabel;
        private CustomLabel hardwareVersionLabel;
        private CustomLabel descriptionValue;
        private CustomLabel serialNumberValue;
        private CustomLabel firmwareValue;
        private CustomLabel hardwareValue;
        private System.Windows.Forms.GroupBox actionsGroupBox;
        private CustomButton backButton;
        private CustomListBox parameterListBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private CustomSmallButton changeAddressButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel addressPanel;
        private System.Windows.Forms.FlowLayoutPanel actionLayoutPanel;
        private System.Windows.Forms.Panel sdi12AddressPanel;
        private CustomSmallButton changeSdi12AddressButton;
        private CustomLabel sdi12AddressLabel;
        private System.Windows.Forms.NumericUpDown sdi12AddressValue;
        private CustomPictureBox bootLoadButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private CustomButton refreshButton;
        private System.Windows.Forms.GroupBox compensationGroupBox;
        private System.Windows.Forms.FlowLayoutPanel compensationLayoutPanel;
        private System.Windows.Forms.Panel compensation0Panel;
        private CustomSmallButton compensation0Button;
        private CustomLabel compensation0Unit;
        private System.Windows.Forms.TextBox compensation0Value;
        private CustomLabel compensation0Label;
        private System.Windows.Forms.CheckBox applyCompensation0Checkbox;
        private System.Windows.Forms.Panel compensation1Panel;
        private CustomSmallButton compensation1Button;
        private System.Windows.Forms.CheckBox applyCompensation1Checkbox;
        private CustomLabel compensation1Unit;
        private System.Windows.Forms.TextBox compensation1Value;
        private CustomLabel compensation1Label;
        private System.Windows.Forms.Panel compensation2Panel;
        private CustomSmallButton compensation2Button;
        private System.Windows.Forms.CheckBox applyCompensation2Checkbox;
        private CustomLabel compensation2Unit;
        private System.Windows.Forms.TextBox compensation2Value;
        private CustomLabel compensation2Label;
        private System.Windows.Forms.Panel compensation3Panel;
        private CustomSmallButton compensation3Button;
        private System.Windows.Forms.CheckBox applyCompensation3Checkbox;
        private CustomLabel compensation3Unit;
        private System.Windows.Forms.TextBox compensation3Value;
        private CustomLabel compensation3Label;
        private CustomButton userSettingsButton;
    }
}
