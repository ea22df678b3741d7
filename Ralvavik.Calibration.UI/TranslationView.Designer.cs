namespace Ralvavik.Calibration.UI
{
    public partial class TranslationView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox createExcelFileGroupBox;
        private System.Windows.Forms.GroupBox createResourceFileGroupBox;
        private System.Windows.Forms.Label languageNameLabel;
        private CustomButton createExcelFileButton;
        private System.Windows.Forms.Label resourcesFileLabel;
        private CustomButton createResourceFileButton;
        private System.Windows.Forms.Label excelFileLabel;
        private System.Windows.Forms.Label languageCodeLabel;
        private System.Windows.Forms.TextBox resourceFileTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label browseResourceFile;
        private System.Windows.Forms.Label browseExcelFile;
        private System.Windows.Forms.TextBox excelFileTextBox;
        private System.Windows.Forms.GroupBox completeResourceFileGroupBox;
        private System.Windows.Forms.Label browseReferencePath;
        private System.Windows.Forms.TextBox referencePathTextBox;
        private CustomButton generateCompletionExcelFile;
        private System.Windows.Forms.Label referencePathLabel;
        private System.Windows.Forms.Label browseResourceToCompletePath;
        private System.Windows.Forms.TextBox completePathTextBox;
        private System.Windows.Forms.Label completePathLabel;
        private System.Windows.Forms.TextBox excelOutputFileName;
        private System.Windows.Forms.Label excelOutputFileNameLabel;
        private System.Windows.Forms.TextBox resourceOutputFileName;
        private System.Windows.Forms.Label resourceOutputFileNameLabel;
        private System.Windows.Forms.TextBox completionOutputFileName;
        private System.Windows.Forms.Label completionOutputFileNameLabel;
        private System.Windows.Forms.TextBox languageCodeTextBox;
        private System.Windows.Forms.TextBox languageNameTextBox;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranslationView));
            this.createExcelFileGroupBox = new System.Windows.Forms.GroupBox();
            this.excelOutputFileName = new System.Windows.Forms.TextBox();
            this.excelOutputFileNameLabel = new System.Windows.Forms.Label();
            this.browseResourceFile = new System.Windows.Forms.Label();
            this.resourceFileTextBox = new System.Windows.Forms.TextBox();
            this.createExcelFileButton = new CustomButton();
            this.resourcesFileLabel = new CustomLabel();
            this.createResourceFileGroupBox = new System.Windows.Forms.GroupBox();
            this.languageCodeTextBox = new System.Windows.Forms.TextBox();
            this.languageNameTextBox = new System.Windows.Forms.TextBox();
            this.resourceOutputFileName = new System.Windows.Forms.TextBox();
            this.resourceOutputFileNameLabel = new System.Windows.Forms.Label();
            this.browseExcelFile = new System.Windows.Forms.Label();
            this.excelFileTextBox = new System.Windows.Forms.TextBox();
            this.createResourceFileButton = new CustomButton();
            this.excelFileLabel = new CustomLabel();
            this.languageCodeLabel = new CustomLabel();
            this.languageNameLabel = new CustomLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.completeResourceFileGroupBox = new System.Windows.Forms.GroupBox();
            this.completionOutputFileName = new System.Windows.Forms.TextBox();
            this.completionOutputFileNameLabel = new CustomLabel();
            this.browseResourceToCompletePath = new System.Windows.Forms.Label();
            this.completePathTextBox = new System.Windows.Forms.TextBox();
            this.completePathLabel = new CustomLabel();
            this.browseReferencePath = new System.Windows.Forms.Label();
            this.referencePathTextBox = new System.Windows.Forms.TextBox();
            this.generateCompletionExcelFile = new CustomButton();
            this.referencePathLabel = new CustomLabel();
            this.backButton = new CustomButton();
            this.createExcelFileGroupBox.SuspendLayout();
            this.createResourceFileGroupBox.SuspendLayout();
            this.completeResourceFileGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // createExcelFileGroupBox
            // 
            this.createExcelFileGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.createExcelFileGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.createExcelFileGroupBox.Controls.Add(this.excelOutputFileName);
            this.createExcelFileGroupBox.Controls.Add(this.excelOutputFileNameLabel);
            this.createExcelFileGroupBox.Controls.Add(this.browseResourceFile);
            this.createExcelFileGroupBox.Controls.Add(this.resourceFileTextBox);
            this.createExcelFileGroupBox.Controls.Add(this.createExcelFileButton);
            this.createExcelFileGroupBox.Controls.Add(this.resourcesFileLabel);
            this.createExcelFileGroupBox.Location = new System.Drawing.Point(94, 100);
            this.createExcelFileGroupBox.Name = "createExcelFileGroupBox";
            this.createExcelFileGroupBox.Size = new System.Drawing.Size(500, 104);
            this.createExcelFileGroupBox.TabIndex = 0;
            this.createExcelFileGroupBox.TabStop = false;
            this.createExcelFileGroupBox.Text = "<Create Excel File>";
            // 
            // excelOutputFileName
            // 
            this.excelOutputFileName.Location = new System.Drawing.Point(134, 78);
            this.excelOutputFileName.Name = "excelOutputFileName";
            this.excelOutputFileName.Size = new System.Drawing.Size(105, 20);
            this.excelOutputFileName.TabIndex = 7;
            this.excelOutputFileName.Text = "Translate.csv";
            // 
            // excelOutputFileNameLabel
            // 
            this.excelOutputFileNameLabel.AutoSize = true;
            this.excelOutputFileNameLabel.Location = new System.Drawing.Point(7, 75);
            this.excelOutputFileNameLabel.Name = "excelOutputFileNameLabel";
            this.excelOutputFileNameLabel.Padding = new System.Windows.Forms.Padding(5);
            this.excelOutputFileNameLabel.Size = new System.Drawing.Size(83, 23);
            this.excelOutputFileNameLabel.TabIndex = 6;
            this.excelOutputFileNameLabel.Text = "<Output File:>";
            // 
            // browseResourceFile
            // 
            this.browseResourceFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browseResourceFile.Image = Properties.Resources.button;
            this.browseResourceFile.Location = new System.Drawing.Point(374, 19);
            this.browseResourceFile.Name = "browseResourceFile";
            this.browseResourceFile.Size = new System.Drawing.Size(20, 20);
            this.browseResourceFile.TabIndex = 5;
            this.browseResourceFile.Text = "...";
            this.browseResourceFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseResourceFile.Click += new System.EventHandler(this.browseResourceFile_Click);
            // 
            // resourceFileTextBox
            // 
            this.resourceFileTextBox.Location = new System.Drawing.Point(133, 19);
            this.resourceFileTextBox.Name = "resourceFileTextBox";
            this.resourceFileTextBox.Size = new System.Drawing.Size(235, 20);
            this.resourceFileTextBox.TabIndex = 4;
            // 
            // createExcelFileButton
            // 
            this.createExcelFileButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.createExcelFileButton.BackgroundImage = Properties.Resources.button;
            this.createExcelFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.createExcelFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.createExcelFileButton.Location = new System.Drawing.Point(374, 58);
            this.createExcelFileButton.Name = "createExcelFileButton";
            this.createExcelFileButton.Size = new System.Drawing.Size(120, 40);
            this.createExcelFileButton.TabIndex = 0;
            this.createExcelFileButton.Text = "<Generate Excel File>";
            this.createExcelFileButton.UseVisualStyleBackColor = true;
            this.createExcelFileButton.Click += new System.EventHandler(this.createExcelFileButton_Click);
            // 
            // resourcesFileLabel
            // 
            this.resourcesFileLabel.Location = new System.Drawing.Point(6, 16);
            this.resourcesFileLabel.Name = "resourcesFileLabel";
            this.resourcesFileLabel.Padding = new System.Windows.Forms.Padding(5);
            this.resourcesFileLabel.Size = new System.Drawing.Size(120, 23);
            this.resourcesFileLabel.TabIndex = 3;
            this.resourcesFileLabel.Text = "<Resource File :>";
            this.resourcesFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // createResourceFileGroupBox
            // 
            this.createResourceFileGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.createResourceFileGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.createResourceFileGroupBox.Controls.Add(this.languageCodeTextBox);
            this.createResourceFileGroupBox.Controls.Add(this.languageNameTextBox);
            this.createResourceFileGroupBox.Controls.Add(this.resourceOutputFileName);
            this.createResourceFileGroupBox.Controls.Add(this.resourceOutputFileNameLabel);
            this.createResourceFileGroupBox.Controls.Add(this.browseExcelFile);
            this.createResourceFileGroupBox.Controls.Add(this.excelFileTextBox);
            this.createResourceFileGroupBox.Controls.Add(this.createResourceFileButton);
            this.createResourceFileGroupBox.Controls.Add(this.excelFileLabel);
            this.createResourceFileGroupBox.Controls.Add(this.languageCodeLabel);
            this.createResourceFileGroupBox.Controls.Add(this.languageNameLabel);
            this.createResourceFileGroupBox.Location = new System.Drawing.Point(94, 210);
            this.createResourceFileGroupBox.Name = "createResourceFileGroupBox";
            this.createResourceFileGroupBox.Size = new System.Drawing.Size(500, 148);
            this.createResourceFileGroupBox.TabIndex = 1;
            this.createResourceFileGroupBox.TabStop = false;
            this.createResourceFileGroupBox.Text = "<Create Resource File>";
            // 
            // languageCodeTextBox
            // 
            this.languageCodeTextBox.Location = new System.Drawing.Point(134, 42);
            this.languageCodeTextBox.Name = "languageCodeTextBox";
            this.languageCodeTextBox.Size = new System.Drawing.Size(105, 20);
            this.languageCodeTextBox.TabIndex = 11;
            this.languageCodeTextBox.Text = "en-GB";
            // 
            // languageNameTextBox
            // 
            this.languageNameTextBox.Location = new System.Drawing.Point(134, 19);
            this.languageNameTextBox.Name = "languageNameTextBox";
            this.languageNameTextBox.Size = new System.Drawing.Size(105, 20);
            this.languageNameTextBox.TabIndex = 10;
            this.languageNameTextBox.Text = "English";
            // 
            // resourceOutputFileName
            // 
            this.resourceOutputFileName.Location = new System.Drawing.Point(134, 122);
            this.resourceOutputFileName.Name = "resourceOutputFileName";
            this.resourceOutputFileName.Size = new System.Drawing.Size(105, 20);
            this.resourceOutputFileName.TabIndex = 9;
            this.resourceOutputFileName.Text = "Resources.xml";
            // 
            // resourceOutputFileNameLabel
            // 
            this.resourceOutputFileNameLabel.AutoSize = true;
            this.resourceOutputFileNameLabel.Location = new System.Drawing.Point(7, 119);
            this.resourceOutputFileNameLabel.Name = "resourceOutputFileNameLabel";
            this.resourceOutputFileNameLabel.Padding = new System.Windows.Forms.Padding(5);
            this.resourceOutputFileNameLabel.Size = new System.Drawing.Size(83, 23);
            this.resourceOutputFileNameLabel.TabIndex = 8;
            this.resourceOutputFileNameLabel.Text = "<Output File:>";
            // 
            // browseExcelFile
            // 
            this.browseExcelFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browseExcelFile.Image = Properties.Resources.button;
            this.browseExcelFile.Location = new System.Drawing.Point(374, 65);
            this.browseExcelFile.Name = "browseExcelFile";
            this.browseExcelFile.Size = new System.Drawing.Size(20, 20);
            this.browseExcelFile.TabIndex = 6;
            this.browseExcelFile.Text = "...";
            this.browseExcelFile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseExcelFile.Click += new System.EventHandler(this.browseExcelFile_Click);
            // 
            // excelFileTextBox
            // 
            this.excelFileTextBox.Location = new System.Drawing.Point(134, 65);
            this.excelFileTextBox.Name = "excelFileTextBox";
            this.excelFileTextBox.Size = new System.Drawing.Size(234, 20);
            this.excelFileTextBox.TabIndex = 5;
            // 
            // createResourceFileButton
            // 
            this.createResourceFileButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.createResourceFileButton.BackgroundImage = Properties.Resources.button;
            this.createResourceFileButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.createResourceFileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.createResourceFileButton.Location = new System.Drawing.Point(374, 102);
            this.createResourceFileButton.Name = "createResourceFileButton";
            this.createResourceFileButton.Size = new System.Drawing.Size(120, 40);
            this.createResourceFileButton.TabIndex = 4;
            this.createResourceFileButton.Text = "<Generate Resource File>";
            this.createResourceFileButton.UseVisualStyleBackColor = true;
            this.createResourceFileButton.Click += new System.EventHandler(this.createResourceFileButton_Click);
            // 
            // excelFileLabel
            // 
            this.excelFileLabel.Location = new System.Drawing.Point(7, 62);
            this.excelFileLabel.Name = "excelFileLabel";
            this.excelFileLabel.Padding = new System.Windows.Forms.Padding(5);
            this.excelFileLabel.Size = new System.Drawing.Size(120, 23);
            this.excelFileLabel.TabIndex = 2;
            this.excelFileLabel.Text = "<Excel File :>";
            this.excelFileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // languageCodeLabel
            // 
            this.languageCodeLabel.Location = new System.Drawing.Point(7, 39);
            this.languageCodeLabel.Name = "languageCodeLabel";
            this.languageCodeLabel.Padding = new System.Windows.Forms.Padding(5);
            this.languageCodeLabel.Size = new System.Drawing.Size(120, 23);
            this.languageCodeLabel.TabIndex = 1;
            this.languageCodeLabel.Text = "<Language Code :>";
            this.languageCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // languageNameLabel
            // 
            this.languageNameLabel.Location = new System.Drawing.Point(7, 16);
            this.languageNameLabel.Name = "languageNameLabel";
            this.languageNameLabel.Padding = new System.Windows.Forms.Padding(5);
            this.languageNameLabel.Size = new System.Drawing.Size(120, 23);
            this.languageNameLabel.TabIndex = 0;
            this.languageNameLabel.Text = "<Language Name :>";
            this.languageNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // completeResourceFileGroupBox
            // 
            this.completeResourceFileGroupBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.completeResourceFileGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.completeResourceFileGroupBox.Controls.Add(this.completionOutputFileName);
            this.completeResourceFileGroupBox.Controls.Add(this.completionOutputFileNameLabel);
            this.completeResourceFileGroupBox.Controls.Add(this.browseResourceToCompletePath);
            this.completeResourceFileGroupBox.Controls.Add(this.completePathTextBox);
            this.completeResourceFileGroupBox.Controls.Add(this.completePathLabel);
            this.completeResourceFileGroupBox.Controls.Add(this.browseReferencePath);
            this.completeResourceFileGroupBox.Controls.Add(this.referencePathTextBox);
            this.completeResourceFileGroupBox.Controls.Add(this.generateCompletionExcelFile);
            this.completeResourceFileGroupBox.Controls.Add(this.referencePathLabel);
            this.completeResourceFileGroupBox.Location = new System.Drawing.Point(94, 364);
            this.completeResourceFileGroupBox.Name = "completeResourceFileGroupBox";
            this.completeResourceFileGroupBox.Size = new System.Drawing.Size(500, 130);
            this.completeResourceFileGroupBox.TabIndex = 2;
            this.completeResourceFileGroupBox.TabStop = false;
            this.completeResourceFileGroupBox.Text = "<Complete Resource File>";
            // 
            // completionOutputFileName
            // 
            this.completionOutputFileName.Location = new System.Drawing.Point(134, 101);
            this.completionOutputFileName.Name = "completionOutputFileName";
            this.completionOutputFileName.Size = new System.Drawing.Size(105, 20);
            this.completionOutputFileName.TabIndex = 11;
            this.completionOutputFileName.Text = "Translate.csv";
            // 
            // completionOutputFileNameLabel
            // 
            this.completionOutputFileNameLabel.Location = new System.Drawing.Point(7, 101);
            this.completionOutputFileNameLabel.Name = "completionOutputFileNameLabel";
            this.completionOutputFileNameLabel.Padding = new System.Windows.Forms.Padding(5);
            this.completionOutputFileNameLabel.Size = new System.Drawing.Size(120, 23);
            this.completionOutputFileNameLabel.TabIndex = 10;
            this.completionOutputFileNameLabel.Text = "<Output File:>";
            this.completionOutputFileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // browseResourceToCompletePath
            // 
            this.browseResourceToCompletePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browseResourceToCompletePath.Image = Properties.Resources.button;
            this.browseResourceToCompletePath.Location = new System.Drawing.Point(374, 39);
            this.browseResourceToCompletePath.Name = "browseResourceToCompletePath";
            this.browseResourceToCompletePath.Size = new System.Drawing.Size(20, 20);
            this.browseResourceToCompletePath.TabIndex = 8;
            this.browseResourceToCompletePath.Text = "...";
            this.browseResourceToCompletePath.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseResourceToCompletePath.Click += new System.EventHandler(this.browseResourceToCompletePath_Click);
            // 
            // completePathTextBox
            // 
            this.completePathTextBox.Location = new System.Drawing.Point(133, 39);
            this.completePathTextBox.Name = "completePathTextBox";
            this.completePathTextBox.Size = new System.Drawing.Size(235, 20);
            this.completePathTextBox.TabIndex = 7;
            // 
            // completePathLabel
            // 
            this.completePathLabel.Location = new System.Drawing.Point(6, 39);
            this.completePathLabel.Name = "completePathLabel";
            this.completePathLabel.Padding = new System.Windows.Forms.Padding(5);
            this.completePathLabel.Size = new System.Drawing.Size(120, 23);
            this.completePathLabel.TabIndex = 6;
            this.completePathLabel.Text = "<Resource File :>";
            this.completePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // browseReferencePath
            // 
            this.browseReferencePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.browseReferencePath.Image = Properties.Resources.button;
            this.browseReferencePath.Location = new System.Drawing.Point(374, 16);
            this.browseReferencePath.Name = "browseReferencePath";
            this.browseReferencePath.Size = new System.Drawing.Size(20, 20);
            this.browseReferencePath.TabIndex = 5;
            this.browseReferencePath.Text = "...";
            this.browseReferencePath.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseReferencePath.Click += new System.EventHandler(this.browseReferencePath_Click);
            // 
            // referencePathTextBox
            // 
            this.referencePathTextBox.Location = new System.Drawing.Point(133, 16);
            this.referencePathTextBox.Name = "referencePathTextBox";
            this.referencePathTextBox.Size = new System.Drawing.Size(235, 20);
            this.referencePathTextBox.TabIndex = 4;
            // 
            // generateCompletionExcelFile
            // 
            this.generateCompletionExcelFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.generateCompletionExcelFile.BackgroundImage = Properties.Resources.button;
            this.generateCompletionExcelFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.generateCompletionExcelFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.generateCompletionExcelFile.Location = new System.Drawing.Point(374, 84);
            this.generateCompletionExcelFile.Name = "generateCompletionExcelFile";
            this.generateCompletionExcelFile.Size = new System.Drawing.Size(120, 40);
            this.generateCompletionExcelFile.TabIndex = 0;
            this.generateCompletionExcelFile.Text = "<Generate Excel File>";
            this.generateCompletionExcelFile.UseVisualStyleBackColor = true;
            this.generateCompletionExcelFile.Click += new System.EventHandler(this.generateCompletionExcelFile_Click);
            // 
            // referencePathLabel
            // 
            this.referencePathLabel.Location = new System.Drawing.Point(6, 16);
            this.referencePathLabel.Name = "referencePathLabel";
            this.referencePathLabel.Padding = new System.Windows.Forms.Padding(5);
            this.referencePathLabel.Size = new System.Drawing.Size(120, 23);
            this.referencePathLabel.TabIndex = 3;
            this.referencePathLabel.Text = "<Reference File :>";
            this.referencePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backButton
            // 
            this.backButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.backButton.BackgroundImage = (System.Drawing.Image)resources.GetObject("backButton.BackgroundImage");
            this.backButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backButton.Location = new System.Drawing.Point(3, 607);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(120, 40);
            this.backButton.TabIndex = 12;
            this.backButton.Text = "<Back>";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // TranslationView
            // 
            this.Controls.Add(this.completeResourceFileGroupBox);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.createExcelFileGroupBox);
            this.Controls.Add(this.createResourceFileGroupBox);
            this.Name = "TranslationView";
            this.Controls.SetChildIndex(this.createResourceFileGroupBox, 0);
            this.Controls.SetChildIndex(this.createExcelFileGroupBox, 0);
            this.Controls.SetChildIndex(this.backButton, 0);
            this.Controls.SetChildIndex(this.completeResourceFileGroupBox, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.createExcelFileGroupBox.ResumeLayout(false);
            this.createExcelFileGroupBox.PerformLayout();
            this.createResourceFileGroupBox.ResumeLayout(false);
            this.createResourceFileGroupBox.PerformLayout();
            this.completeResourceFileGroupBox.ResumeLayout(false);
            this.completeResourceFileGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
