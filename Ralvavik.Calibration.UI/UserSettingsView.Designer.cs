namespace Ralvavik.Calibration.UI
{
    partial class UserSettingsView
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSettingsView));
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.serialNumberLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.serialNumberValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.descriptionValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.hardwareVersionLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.descriptionLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.hardwareValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.firmwareVersionLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.firmwareValue = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglagesGroupBox = new System.Windows.Forms.GroupBox();
            this.reglagesLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.reglageGeneralConfPanel = new System.Windows.Forms.Panel();
            this.checkBoxZero = new System.Windows.Forms.CheckBox();
            this.checkBoxOne = new System.Windows.Forms.CheckBox();
            this.checkBoxTwo = new System.Windows.Forms.CheckBox();
            this.generalConfButton = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.generalConfigNameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglageOnePanel = new System.Windows.Forms.Panel();
            this.reglage1UnitLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglage1Value = new System.Windows.Forms.TextBox();
            this.reglage1Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.reglage1NameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglageTwoPanel = new System.Windows.Forms.Panel();
            this.reglage2UnitLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglage2Value = new System.Windows.Forms.TextBox();
            this.reglage2Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.reglage2NameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglageThreePanel = new System.Windows.Forms.Panel();
            this.reglage3UnitLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.reglage3Value = new System.Windows.Forms.TextBox();
            this.reglage3Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.reglage3NameLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.autoCLeangroupBox = new System.Windows.Forms.GroupBox();
            this.autoCleanLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.autoCleanPanel = new System.Windows.Forms.Panel();
            this.autoCleanCheckBox = new System.Windows.Forms.CheckBox();
            this.autoCleanButton = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.autoCleanLabel = new Ralvavik.Calibration.UI.CustomLabel();
            this.fonctionsSpecialesGroupBox = new System.Windows.Forms.GroupBox();
            this.fonctionsSpecialesLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fonctionZeroPanel = new System.Windows.Forms.Panel();
            this.fonction0Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.fonction0Label = new Ralvavik.Calibration.UI.CustomLabel();
            this.fonctionOnePanel = new System.Windows.Forms.Panel();
            this.fonction1Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.fonction1Label = new Ralvavik.Calibration.UI.CustomLabel();
            this.fonctionTwoPanel = new System.Windows.Forms.Panel();
            this.fonction2Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.fonction2Label = new Ralvavik.Calibration.UI.CustomLabel();
            this.fonctionThreePanel = new System.Windows.Forms.Panel();
            this.fonction3Button = new Ralvavik.Calibration.UI.CustomSmallButton();
            this.fonction3Label = new Ralvavik.Calibration.UI.CustomLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.backButton = new Ralvavik.Calibration.UI.CustomButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.refreshButton = new Ralvavik.Calibration.UI.CustomButton();
            this.flowLayoutPanel.SuspendLayout();
            this.informationGroupBox.SuspendLayout();
            this.reglagesGroupBox.SuspendLayout();
            this.reglagesLayoutPanel.SuspendLayout();
            this.reglageGeneralConfPanel.SuspendLayout();
            this.reglageOnePanel.SuspendLayout();
            this.reglageTwoPanel.SuspendLayout();
            this.reglageThreePanel.SuspendLayout();
            this.autoCLeangroupBox.SuspendLayout();
            this.autoCleanLayoutPanel.SuspendLayout();
            this.autoCleanPanel.SuspendLayout();
            this.fonctionsSpecialesGroupBox.SuspendLayout();
            this.fonctionsSpecialesLayoutPanel.SuspendLayout();
            this.fonctionZeroPanel.SuspendLayout();
            this.fonctionOnePanel.SuspendLayout();
            this.fonctionTwoPanel.SuspendLayout();
            this.fonctionThreePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.flowLayoutPanel.Controls.Add(this.informationGroupBox);
            this.flowLayoutPanel.Controls.Add(this.reglagesGroupBox);
            this.flowLayoutPanel.Controls.Add(this.autoCLeangroupBox);
            this.flowLayoutPanel.Controls.Add(this.fonctionsSpecialesGroupBox);
            this.flowLayoutPanel.Location = new System.Drawing.Point(98, 18);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(500, 583);
            this.flowLayoutPanel.TabIndex = 15;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None);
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
            // reglagesGroupBox
            // 
            this.reglagesGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None);
            this.reglagesGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reglagesGroupBox.Controls.Add(this.reglagesLayoutPanel);
            this.reglagesGroupBox.Location = new System.Drawing.Point(3, 135);
            this.reglagesGroupBox.Name = "reglagesGroupBox";
            this.reglagesGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.reglagesGroupBox.Size = new System.Drawing.Size(497, 176);
            this.reglagesGroupBox.TabIndex = 11;
            this.reglagesGroupBox.TabStop = false;
            // 
            // reglagesLayoutPanel
            // 
            this.reglagesLayoutPanel.AutoSize = true;
            this.reglagesLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reglagesLayoutPanel.Controls.Add(this.reglageGeneralConfPanel);
            this.reglagesLayoutPanel.Controls.Add(this.reglageOnePanel);
            this.reglagesLayoutPanel.Controls.Add(this.reglageTwoPanel);
            this.reglagesLayoutPanel.Controls.Add(this.reglageThreePanel);
            this.reglagesLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.reglagesLayoutPanel.Location = new System.Drawing.Point(0, 13);
            this.reglagesLayoutPanel.Name = "reglagesLayoutPanel";
            this.reglagesLayoutPanel.Size = new System.Drawing.Size(491, 130);
            this.reglagesLayoutPanel.TabIndex = 16;
            // 
            // reglageGeneralConfPanel
            // 
            this.reglageGeneralConfPanel.Controls.Add(this.checkBoxZero);
            this.reglageGeneralConfPanel.Controls.Add(this.checkBoxOne);
            this.reglageGeneralConfPanel.Controls.Add(this.checkBoxTwo);
            this.reglageGeneralConfPanel.Controls.Add(this.generalConfButton);
            this.reglageGeneralConfPanel.Controls.Add(this.generalConfigNameLabel);
            this.reglageGeneralConfPanel.Location = new System.Drawing.Point(0, 0);
            this.reglageGeneralConfPanel.Margin = new System.Windows.Forms.Padding(0);
            this.reglageGeneralConfPanel.Name = "reglageGeneralConfPanel";
            this.reglageGeneralConfPanel.Size = new System.Drawing.Size(491, 40);
            this.reglageGeneralConfPanel.TabIndex = 15;
            this.reglageGeneralConfPanel.Tag = "GeneralConf";
            // 
            // checkBoxZero
            // 
            this.checkBoxZero.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.checkBoxZero.AutoSize = true;
            this.checkBoxZero.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxZero.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxZero.Location = new System.Drawing.Point(317, 6);
            this.checkBoxZero.Name = "checkBoxZero";
            this.checkBoxZero.Size = new System.Drawing.Size(40, 28);
            this.checkBoxZero.TabIndex = 17;
            this.checkBoxZero.Tag = "Zero";
            this.checkBoxZero.Text = "<bit0>";
            this.checkBoxZero.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxZero.UseVisualStyleBackColor = true;
            this.checkBoxZero.CheckedChanged += new System.EventHandler(this.bitCheckbox_CheckedChanged);
            // 
            // checkBoxOne
            // 
            this.checkBoxOne.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxOne.AutoSize = true;
            this.checkBoxOne.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxOne.Location = new System.Drawing.Point(227, 6);
            this.checkBoxOne.Name = "checkBoxOne";
            this.checkBoxOne.Size = new System.Drawing.Size(40, 28);
            this.checkBoxOne.TabIndex = 16;
            this.checkBoxOne.Tag = "One";
            this.checkBoxOne.Text = "<bit1>";
            this.checkBoxOne.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxOne.UseVisualStyleBackColor = true;
            this.checkBoxOne.CheckedChanged += new System.EventHandler(this.bitCheckbox_CheckedChanged);
            // 
            // checkBoxTwo
            // 
            this.checkBoxTwo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkBoxTwo.AutoSize = true;
            this.checkBoxTwo.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxTwo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxTwo.Location = new System.Drawing.Point(137, 6);
            this.checkBoxTwo.Name = "checkBoxTwo";
            this.checkBoxTwo.Size = new System.Drawing.Size(40, 28);
            this.checkBoxTwo.TabIndex = 15;
            this.checkBoxTwo.Tag = "Two";
            this.checkBoxTwo.Text = "<bit2>";
            this.checkBoxTwo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.checkBoxTwo.UseVisualStyleBackColor = true;
            this.checkBoxTwo.CheckedChanged += new System.EventHandler(this.bitCheckbox_CheckedChanged);
            // 
            // generalConfButton
            // 
            this.generalConfButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.generalConfButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.generalConfButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.generalConfButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generalConfButton.Location = new System.Drawing.Point(450, 10);
            this.generalConfButton.Name = "generalConfButton";
            this.generalConfButton.Size = new System.Drawing.Size(20, 20);
            this.generalConfButton.TabIndex = 9;
            this.generalConfButton.UseVisualStyleBackColor = false;
            this.generalConfButton.Click += new System.EventHandler(this.userSettingButton_Click);
            // 
            // generalConfigNameLabel
            // 
            this.generalConfigNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.generalConfigNameLabel.Location = new System.Drawing.Point(3, 12);
            this.generalConfigNameLabel.Margin = new System.Windows.Forms.Padding(10);
            this.generalConfigNameLabel.Name = "generalConfigNameLabel";
            this.generalConfigNameLabel.Size = new System.Drawing.Size(84, 16);
            this.generalConfigNameLabel.TabIndex = 2;
            this.generalConfigNameLabel.Text = "<General Conf>";
            this.generalConfigNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglageOnePanel
            // 
            this.reglageOnePanel.Controls.Add(this.reglage1UnitLabel);
            this.reglageOnePanel.Controls.Add(this.reglage1Value);
            this.reglageOnePanel.Controls.Add(this.reglage1Button);
            this.reglageOnePanel.Controls.Add(this.reglage1NameLabel);
            this.reglageOnePanel.Location = new System.Drawing.Point(0, 40);
            this.reglageOnePanel.Margin = new System.Windows.Forms.Padding(0);
            this.reglageOnePanel.Name = "reglageOnePanel";
            this.reglageOnePanel.Size = new System.Drawing.Size(491, 30);
            this.reglageOnePanel.TabIndex = 16;
            this.reglageOnePanel.Tag = "One";
            // 
            // reglage1UnitLabel
            // 
            this.reglage1UnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage1UnitLabel.Location = new System.Drawing.Point(372, 7);
            this.reglage1UnitLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage1UnitLabel.Name = "reglage1UnitLabel";
            this.reglage1UnitLabel.Size = new System.Drawing.Size(73, 16);
            this.reglage1UnitLabel.TabIndex = 12;
            this.reglage1UnitLabel.Text = "<UnitLabel 1>";
            this.reglage1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglage1Value
            // 
            this.reglage1Value.Location = new System.Drawing.Point(294, 5);
            this.reglage1Value.Name = "reglage1Value";
            this.reglage1Value.Size = new System.Drawing.Size(75, 20);
            this.reglage1Value.TabIndex = 11;
            // 
            // reglage1Button
            // 
            this.reglage1Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.reglage1Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.reglage1Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.reglage1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reglage1Button.Location = new System.Drawing.Point(450, 4);
            this.reglage1Button.Name = "reglage1Button";
            this.reglage1Button.Size = new System.Drawing.Size(20, 20);
            this.reglage1Button.TabIndex = 9;
            this.reglage1Button.UseVisualStyleBackColor = false;
            this.reglage1Button.Click += new System.EventHandler(this.userSettingButton_Click);
            // 
            // reglage1NameLabel
            // 
            this.reglage1NameLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage1NameLabel.Location = new System.Drawing.Point(3, 7);
            this.reglage1NameLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage1NameLabel.Name = "reglage1NameLabel";
            this.reglage1NameLabel.Size = new System.Drawing.Size(250, 16);
            this.reglage1NameLabel.TabIndex = 2;
            this.reglage1NameLabel.Text = "<Reglage 1>";
            this.reglage1NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglageTwoPanel
            // 
            this.reglageTwoPanel.Controls.Add(this.reglage2UnitLabel);
            this.reglageTwoPanel.Controls.Add(this.reglage2Value);
            this.reglageTwoPanel.Controls.Add(this.reglage2Button);
            this.reglageTwoPanel.Controls.Add(this.reglage2NameLabel);
            this.reglageTwoPanel.Location = new System.Drawing.Point(0, 70);
            this.reglageTwoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.reglageTwoPanel.Name = "reglageTwoPanel";
            this.reglageTwoPanel.Size = new System.Drawing.Size(491, 30);
            this.reglageTwoPanel.TabIndex = 17;
            this.reglageTwoPanel.Tag = "Two";
            // 
            // reglage2UnitLabel
            // 
            this.reglage2UnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage2UnitLabel.Location = new System.Drawing.Point(372, 7);
            this.reglage2UnitLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage2UnitLabel.Name = "reglage2UnitLabel";
            this.reglage2UnitLabel.Size = new System.Drawing.Size(73, 16);
            this.reglage2UnitLabel.TabIndex = 13;
            this.reglage2UnitLabel.Text = "<UnitLabel 2>";
            this.reglage2UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglage2Value
            // 
            this.reglage2Value.Location = new System.Drawing.Point(294, 5);
            this.reglage2Value.Name = "reglage2Value";
            this.reglage2Value.Size = new System.Drawing.Size(75, 20);
            this.reglage2Value.TabIndex = 11;
            // 
            // reglage2Button
            // 
            this.reglage2Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.reglage2Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.reglage2Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.reglage2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reglage2Button.Location = new System.Drawing.Point(450, 4);
            this.reglage2Button.Name = "reglage2Button";
            this.reglage2Button.Size = new System.Drawing.Size(20, 20);
            this.reglage2Button.TabIndex = 9;
            this.reglage2Button.UseVisualStyleBackColor = false;
            this.reglage2Button.Click += new System.EventHandler(this.userSettingButton_Click);
            // 
            // reglage2NameLabel
            // 
            this.reglage2NameLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage2NameLabel.Location = new System.Drawing.Point(3, 7);
            this.reglage2NameLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage2NameLabel.Name = "reglage2NameLabel";
            this.reglage2NameLabel.Size = new System.Drawing.Size(250, 16);
            this.reglage2NameLabel.TabIndex = 2;
            this.reglage2NameLabel.Text = "<Reglage 2>";
            this.reglage2NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglageThreePanel
            // 
            this.reglageThreePanel.Controls.Add(this.reglage3UnitLabel);
            this.reglageThreePanel.Controls.Add(this.reglage3Value);
            this.reglageThreePanel.Controls.Add(this.reglage3Button);
            this.reglageThreePanel.Controls.Add(this.reglage3NameLabel);
            this.reglageThreePanel.Location = new System.Drawing.Point(0, 100);
            this.reglageThreePanel.Margin = new System.Windows.Forms.Padding(0);
            this.reglageThreePanel.Name = "reglageThreePanel";
            this.reglageThreePanel.Size = new System.Drawing.Size(491, 30);
            this.reglageThreePanel.TabIndex = 18;
            this.reglageThreePanel.Tag = "Three";
            // 
            // reglage3UnitLabel
            // 
            this.reglage3UnitLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage3UnitLabel.Location = new System.Drawing.Point(372, 6);
            this.reglage3UnitLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage3UnitLabel.Name = "reglage3UnitLabel";
            this.reglage3UnitLabel.Size = new System.Drawing.Size(73, 16);
            this.reglage3UnitLabel.TabIndex = 14;
            this.reglage3UnitLabel.Text = "<UnitLabel 3>";
            this.reglage3UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reglage3Value
            // 
            this.reglage3Value.Location = new System.Drawing.Point(294, 5);
            this.reglage3Value.Name = "reglage3Value";
            this.reglage3Value.Size = new System.Drawing.Size(75, 20);
            this.reglage3Value.TabIndex = 11;
            // 
            // reglage3Button
            // 
            this.reglage3Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.reglage3Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.reglage3Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.reglage3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.reglage3Button.Location = new System.Drawing.Point(450, 4);
            this.reglage3Button.Name = "reglage3Button";
            this.reglage3Button.Size = new System.Drawing.Size(20, 20);
            this.reglage3Button.TabIndex = 9;
            this.reglage3Button.UseVisualStyleBackColor = false;
            this.reglage3Button.Click += new System.EventHandler(this.userSettingButton_Click);
            // 
            // reglage3NameLabel
            // 
            this.reglage3NameLabel.BackColor = System.Drawing.Color.Transparent;
            this.reglage3NameLabel.Location = new System.Drawing.Point(3, 7);
            this.reglage3NameLabel.Margin = new System.Windows.Forms.Padding(10);
            this.reglage3NameLabel.Name = "reglage3NameLabel";
            this.reglage3NameLabel.Size = new System.Drawing.Size(250, 16);
            this.reglage3NameLabel.TabIndex = 2;
            this.reglage3NameLabel.Text = "<Reglage 3>";
            this.reglage3NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // autoCLeangroupBox
            // 
            this.autoCLeangroupBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None);
            this.autoCLeangroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.autoCLeangroupBox.Controls.Add(this.autoCleanLayoutPanel);
            this.autoCLeangroupBox.Location = new System.Drawing.Point(3, 317);
            this.autoCLeangroupBox.Name = "autoCLeangroupBox";
            this.autoCLeangroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.autoCLeangroupBox.Size = new System.Drawing.Size(494, 71);
            this.autoCLeangroupBox.TabIndex = 17;
            this.autoCLeangroupBox.TabStop = false;
            // 
            // autoCleanLayoutPanel
            // 
            this.autoCleanLayoutPanel.AutoSize = true;
            this.autoCleanLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.autoCleanLayoutPanel.Controls.Add(this.autoCleanPanel);
            this.autoCleanLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.autoCleanLayoutPanel.Location = new System.Drawing.Point(0, 13);
            this.autoCleanLayoutPanel.Name = "autoCleanLayoutPanel";
            this.autoCleanLayoutPanel.Size = new System.Drawing.Size(491, 41);
            this.autoCleanLayoutPanel.TabIndex = 16;
            // 
            // autoCleanPanel
            // 
            this.autoCleanPanel.Controls.Add(this.autoCleanCheckBox);
            this.autoCleanPanel.Controls.Add(this.autoCleanButton);
            this.autoCleanPanel.Controls.Add(this.autoCleanLabel);
            this.autoCleanPanel.Location = new System.Drawing.Point(0, 0);
            this.autoCleanPanel.Margin = new System.Windows.Forms.Padding(0);
            this.autoCleanPanel.Name = "autoCleanPanel";
            this.autoCleanPanel.Size = new System.Drawing.Size(491, 41);
            this.autoCleanPanel.TabIndex = 16;
            this.autoCleanPanel.Tag = "One";
            // 
            // autoCleanCheckBox
            // 
            this.autoCleanCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.autoCleanCheckBox.AutoSize = true;
            this.autoCleanCheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.autoCleanCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.autoCleanCheckBox.Location = new System.Drawing.Point(215, 6);
            this.autoCleanCheckBox.Name = "autoCleanCheckBox";
            this.autoCleanCheckBox.Size = new System.Drawing.Size(71, 28);
            this.autoCleanCheckBox.TabIndex = 17;
            this.autoCleanCheckBox.Tag = "One";
            this.autoCleanCheckBox.Text = "<autoClean>";
            this.autoCleanCheckBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.autoCleanCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoCleanButton
            // 
            this.autoCleanButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.autoCleanButton.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.autoCleanButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoCleanButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.autoCleanButton.Location = new System.Drawing.Point(450, 11);
            this.autoCleanButton.Name = "autoCleanButton";
            this.autoCleanButton.Size = new System.Drawing.Size(20, 20);
            this.autoCleanButton.TabIndex = 9;
            this.autoCleanButton.UseVisualStyleBackColor = false;
            this.autoCleanButton.Click += new System.EventHandler(this.autoCleanButton_Click);
            // 
            // autoCleanLabel
            // 
            this.autoCleanLabel.BackColor = System.Drawing.Color.Transparent;
            this.autoCleanLabel.Location = new System.Drawing.Point(3, 14);
            this.autoCleanLabel.Margin = new System.Windows.Forms.Padding(10);
            this.autoCleanLabel.Name = "autoCleanLabel";
            this.autoCleanLabel.Size = new System.Drawing.Size(250, 16);
            this.autoCleanLabel.TabIndex = 2;
            this.autoCleanLabel.Text = "<AutoClean>";
            this.autoCleanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fonctionsSpecialesGroupBox
            // 
            this.fonctionsSpecialesGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None);
            this.fonctionsSpecialesGroupBox.Controls.Add(this.fonctionsSpecialesLayoutPanel);
            this.fonctionsSpecialesGroupBox.Location = new System.Drawing.Point(3, 394);
            this.fonctionsSpecialesGroupBox.Name = "fonctionsSpecialesGroupBox";
            this.fonctionsSpecialesGroupBox.Padding = new System.Windows.Forms.Padding(0);
            this.fonctionsSpecialesGroupBox.Size = new System.Drawing.Size(497, 162);
            this.fonctionsSpecialesGroupBox.TabIndex = 16;
            this.fonctionsSpecialesGroupBox.TabStop = false;
            // 
            // fonctionsSpecialesLayoutPanel
            // 
            this.fonctionsSpecialesLayoutPanel.AutoSize = true;
            this.fonctionsSpecialesLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fonctionsSpecialesLayoutPanel.Controls.Add(this.fonctionZeroPanel);
            this.fonctionsSpecialesLayoutPanel.Controls.Add(this.fonctionOnePanel);
            this.fonctionsSpecialesLayoutPanel.Controls.Add(this.fonctionTwoPanel);
            this.fonctionsSpecialesLayoutPanel.Controls.Add(this.fonctionThreePanel);
            this.fonctionsSpecialesLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fonctionsSpecialesLayoutPanel.Location = new System.Drawing.Point(0, 13);
            this.fonctionsSpecialesLayoutPanel.Name = "fonctionsSpecialesLayoutPanel";
            this.fonctionsSpecialesLayoutPanel.Size = new System.Drawing.Size(494, 120);
            this.fonctionsSpecialesLayoutPanel.TabIndex = 16;
            // 
            // fonctionZeroPanel
            // 
            this.fonctionZeroPanel.Controls.Add(this.fonction0Button);
            this.fonctionZeroPanel.Controls.Add(this.fonction0Label);
            this.fonctionZeroPanel.Location = new System.Drawing.Point(0, 0);
            this.fonctionZeroPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fonctionZeroPanel.Name = "fonctionZeroPanel";
            this.fonctionZeroPanel.Size = new System.Drawing.Size(494, 30);
            this.fonctionZeroPanel.TabIndex = 16;
            this.fonctionZeroPanel.Tag = "Zero";
            // 
            // fonction0Button
            // 
            this.fonction0Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.fonction0Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.fonction0Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fonction0Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fonction0Button.Location = new System.Drawing.Point(450, 5);
            this.fonction0Button.Name = "fonction0Button";
            this.fonction0Button.Size = new System.Drawing.Size(20, 20);
            this.fonction0Button.TabIndex = 10;
            this.fonction0Button.UseVisualStyleBackColor = false;
            this.fonction0Button.Click += new System.EventHandler(this.specialFunctionButton_Click);
            // 
            // fonction0Label
            // 
            this.fonction0Label.BackColor = System.Drawing.Color.Transparent;
            this.fonction0Label.Location = new System.Drawing.Point(7, 8);
            this.fonction0Label.Margin = new System.Windows.Forms.Padding(3);
            this.fonction0Label.Name = "fonction0Label";
            this.fonction0Label.Size = new System.Drawing.Size(239, 12);
            this.fonction0Label.TabIndex = 0;
            this.fonction0Label.Text = "<Fonction 0>";
            // 
            // fonctionOnePanel
            // 
            this.fonctionOnePanel.Controls.Add(this.fonction1Button);
            this.fonctionOnePanel.Controls.Add(this.fonction1Label);
            this.fonctionOnePanel.Location = new System.Drawing.Point(0, 30);
            this.fonctionOnePanel.Margin = new System.Windows.Forms.Padding(0);
            this.fonctionOnePanel.Name = "fonctionOnePanel";
            this.fonctionOnePanel.Size = new System.Drawing.Size(494, 30);
            this.fonctionOnePanel.TabIndex = 17;
            this.fonctionOnePanel.Tag = "One";
            // 
            // fonction1Button
            // 
            this.fonction1Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.fonction1Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.fonction1Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fonction1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fonction1Button.Location = new System.Drawing.Point(450, 5);
            this.fonction1Button.Name = "fonction1Button";
            this.fonction1Button.Size = new System.Drawing.Size(20, 20);
            this.fonction1Button.TabIndex = 13;
            this.fonction1Button.UseVisualStyleBackColor = false;
            this.fonction1Button.Click += new System.EventHandler(this.specialFunctionButton_Click);
            // 
            // fonction1Label
            // 
            this.fonction1Label.BackColor = System.Drawing.Color.Transparent;
            this.fonction1Label.Location = new System.Drawing.Point(7, 7);
            this.fonction1Label.Margin = new System.Windows.Forms.Padding(3);
            this.fonction1Label.Name = "fonction1Label";
            this.fonction1Label.Size = new System.Drawing.Size(239, 12);
            this.fonction1Label.TabIndex = 0;
            this.fonction1Label.Text = "<Fonction 1>";
            // 
            // fonctionTwoPanel
            // 
            this.fonctionTwoPanel.Controls.Add(this.fonction2Button);
            this.fonctionTwoPanel.Controls.Add(this.fonction2Label);
            this.fonctionTwoPanel.Location = new System.Drawing.Point(0, 60);
            this.fonctionTwoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fonctionTwoPanel.Name = "fonctionTwoPanel";
            this.fonctionTwoPanel.Size = new System.Drawing.Size(494, 30);
            this.fonctionTwoPanel.TabIndex = 18;
            this.fonctionTwoPanel.Tag = "Two";
            // 
            // fonction2Button
            // 
            this.fonction2Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.fonction2Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.fonction2Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fonction2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fonction2Button.Location = new System.Drawing.Point(450, 4);
            this.fonction2Button.Name = "fonction2Button";
            this.fonction2Button.Size = new System.Drawing.Size(20, 20);
            this.fonction2Button.TabIndex = 14;
            this.fonction2Button.UseVisualStyleBackColor = false;
            this.fonction2Button.Click += new System.EventHandler(this.specialFunctionButton_Click);
            // 
            // fonction2Label
            // 
            this.fonction2Label.BackColor = System.Drawing.Color.Transparent;
            this.fonction2Label.Location = new System.Drawing.Point(7, 8);
            this.fonction2Label.Margin = new System.Windows.Forms.Padding(3);
            this.fonction2Label.Name = "fonction2Label";
            this.fonction2Label.Size = new System.Drawing.Size(239, 12);
            this.fonction2Label.TabIndex = 0;
            this.fonction2Label.Text = "<Fonction 2>";
            // 
            // fonctionThreePanel
            // 
            this.fonctionThreePanel.Controls.Add(this.fonction3Button);
            this.fonctionThreePanel.Controls.Add(this.fonction3Label);
            this.fonctionThreePanel.Location = new System.Drawing.Point(0, 90);
            this.fonctionThreePanel.Margin = new System.Windows.Forms.Padding(0);
            this.fonctionThreePanel.Name = "fonctionThreePanel";
            this.fonctionThreePanel.Size = new System.Drawing.Size(494, 30);
            this.fonctionThreePanel.TabIndex = 19;
            this.fonctionThreePanel.Tag = "Three";
            // 
            // fonction3Button
            // 
            this.fonction3Button.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(156)))), ((int)(((byte)(204)))));
            this.fonction3Button.BackgroundImage = global::Ralvavik.Calibration.UI.Properties.Resources.tick;
            this.fonction3Button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fonction3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fonction3Button.Location = new System.Drawing.Point(450, 4);
            this.fonction3Button.Name = "fonction3Button";
            this.fonction3Button.Size = new System.Drawing.Size(20, 20);
            this.fonction3Button.TabIndex = 15;
            this.fonction3Button.UseVisualStyleBackColor = false;
            this.fonction3Button.Click += new System.EventHandler(this.specialFunctionButton_Click);
            // 
            // fonction3Label
            // 
            this.fonction3Label.BackColor = System.Drawing.Color.Transparent;
            this.fonction3Label.Location = new System.Drawing.Point(7, 8);
            this.fonction3Label.Margin = new System.Windows.Forms.Padding(3);
            this.fonction3Label.Name = "fonction3Label";
            this.fonction3Label.Size = new System.Drawing.Size(239, 12);
            this.fonction3Label.TabIndex = 0;
            this.fonction3Label.Text = "<Fonction 3>";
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
            // UserSettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.refreshButton);
            this.Name = "UserSettingsView";
            this.Controls.SetChildIndex(this.refreshButton, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.flowLayoutPanel.ResumeLayout(false);
            this.informationGroupBox.ResumeLayout(false);
            this.reglagesGroupBox.ResumeLayout(false);
            this.reglagesGroupBox.PerformLayout();
            this.reglagesLayoutPanel.ResumeLayout(false);
            this.reglageGeneralConfPanel.ResumeLayout(false);
            this.reglageGeneralConfPanel.PerformLayout();
            this.reglageOnePanel.ResumeLayout(false);
            this.reglageOnePanel.PerformLayout();
            this.reglageTwoPanel.ResumeLayout(false);
            this.reglageTwoPanel.PerformLayout();
            this.reglageThreePanel.ResumeLayout(false);
            this.reglageThreePanel.PerformLayout();
            this.autoCLeangroupBox.ResumeLayout(false);
            this.autoCLeangroupBox.PerformLayout();
            this.autoCleanLayoutPanel.ResumeLayout(false);
            this.autoCleanPanel.ResumeLayout(false);
            this.autoCleanPanel.PerformLayout();
            this.fonctionsSpecialesGroupBox.ResumeLayout(false);
            this.fonctionsSpecialesGroupBox.PerformLayout();
            this.fonctionsSpecialesLayoutPanel.ResumeLayout(false);
            this.fonctionZeroPanel.ResumeLayout(false);
            this.fonctionOnePanel.ResumeLayout(false);
            this.fonctionTwoPanel.ResumeLayout(false);
            this.fonctionThreePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox informationGroupBox;
        private CustomLabel serialNumberLabel;
        private CustomLabel descriptionLabel;
        private CustomLabel generalConfigNameLabel;
        private CustomLabel firmwareVersionLabel;
        private CustomLabel hardwareVersionLabel;
        private CustomLabel descriptionValue;
        private CustomLabel serialNumberValue;
        private CustomLabel firmwareValue;
        private CustomLabel hardwareValue;
        private System.Windows.Forms.GroupBox reglagesGroupBox;
        private CustomButton backButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private CustomSmallButton generalConfButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel reglageGeneralConfPanel;
        private System.Windows.Forms.FlowLayoutPanel reglagesLayoutPanel;
        private System.Windows.Forms.Panel reglageOnePanel;
        private CustomSmallButton reglage1Button;
        private CustomLabel reglage1NameLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private CustomButton refreshButton;
        private System.Windows.Forms.CheckBox checkBoxZero;
        private System.Windows.Forms.CheckBox checkBoxOne;
        private System.Windows.Forms.CheckBox checkBoxTwo;
        private System.Windows.Forms.TextBox reglage1Value;
        private System.Windows.Forms.Panel reglageTwoPanel;
        private System.Windows.Forms.TextBox reglage2Value;
        private CustomSmallButton reglage2Button;
        private CustomLabel reglage2NameLabel;
        private System.Windows.Forms.Panel reglageThreePanel;
        private System.Windows.Forms.TextBox reglage3Value;
        private CustomSmallButton reglage3Button;
        private CustomLabel reglage3NameLabel;
        private System.Windows.Forms.GroupBox fonctionsSpecialesGroupBox;
        private System.Windows.Forms.FlowLayoutPanel fonctionsSpecialesLayoutPanel;
        private System.Windows.Forms.Panel fonctionZeroPanel;
        private CustomSmallButton fonction0Button;
        private CustomLabel fonction0Label;
        private System.Windows.Forms.Panel fonctionOnePanel;
        private CustomSmallButton fonction1Button;
        private CustomLabel fonction1Label;
        private System.Windows.Forms.Panel fonctionTwoPanel;
        private CustomSmallButton fonction2Button;
        private CustomLabel fonction2Label;
        private System.Windows.Forms.Panel fonctionThreePanel;
        private CustomSmallButton fonction3Button;
        private CustomLabel fonction3Label;
        private System.Windows.Forms.GroupBox autoCLeangroupBox;
        private System.Windows.Forms.FlowLayoutPanel autoCleanLayoutPanel;
        private System.Windows.Forms.Panel autoCleanPanel;
        private System.Windows.Forms.CheckBox autoCleanCheckBox;
        private CustomSmallButton autoCleanButton;
        private CustomLabel autoCleanLabel;
        private CustomLabel reglage1UnitLabel;
        private CustomLabel reglage2UnitLabel;
        private CustomLabel reglage3UnitLabel;
    }
}
