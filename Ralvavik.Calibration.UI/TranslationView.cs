/*
 * Presents three file-conversion tasks and a back action as a view whose real work is done by
 * whoever subscribes to its events. Each browse handler fills one path text box through a single
 * shared open-file dialog. Each generate button checks that its input paths exist and then raises
 * an event carrying the paths, the output file name and, for resource files, the language name and
 * code. When a path is missing the view shows a warning box instead, and a subscriber can report
 * results back through DisplayMessage. The constructor builds the controls first and then replaces
 * their designer placeholder texts with localized ones.
 */
namespace Ralvavik.Calibration.UI
{
    using System;
    using System.Windows.Forms;

    using Ralvavik.Calibration.Main;
    using Ralvavik.Module.Translation;
    using Ralvavik.Resources;

    public partial class TranslationView : CustomContent, ITranslationView, IView
    {
        #region IView
        /// <summary>
        /// Carries the chosen resource file path and the output name typed in the first group.
        /// </summary>
        public event EventHandler<FileEventArgs> GenerateExcelFileRequested;
        /// <summary>
        /// Carries the resource file to complete, the output name and the reference file from the
        /// third group.
        /// </summary>
        public event EventHandler<ReferenceFileEventArgs> CompleteResourceFileRequested;
        /// <summary>
        /// Carries the Excel file path, output name, language name and language code from the
        /// second group.
        /// </summary>
        public event EventHandler<LanguageFileEventArgs> GenerateResourceFileRequested;
        public event EventHandler CloseRequested;
        #endregion

        #region Members
        /// <summary>
        /// Declared here rather than with the designer fields, but InitializeComponent still
        /// creates it and wires its Click to backButton_Click.
        /// </summary>
        private CustomButton backButton;
        #endregion

        #region Constructor

        public TranslationView()
        {
            // Must come first, because LocalizeComponent writes to controls that exist only after
            // InitializeComponent has created them.
            this.InitializeComponent();
            this.LocalizeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Overwrites each designer placeholder such as "&lt;Output File:&gt;" with a localized
        /// string. Labels get the configured Colon setting appended, while group boxes and buttons
        /// do not.
        /// </summary>
        public void LocalizeComponent()
        {
            this.createExcelFileGroupBox.Text = Translate.UI_CreateExcelFileGroupBox;
            this.resourcesFileLabel.Text = Translate.UI_ResourcesFileLabel + Properties.Settings.Default.Colon;
            this.excelOutputFileNameLabel.Text = Translate.UI_OutputFileNameLabel + Properties.Settings.Default.Colon;
            this.createExcelFileButton.Text = Translate.UI_CreateExcelFileButton;
            this.createResourceFileGroupBox.Text = Translate.UI_CreateResourceFileGroupBox;
            this.languageNameLabel.Text = Translate.UI_LanguageNameLabel + Properties.Settings.Default.Colon;
            this.languageCodeLabel.Text = Translate.UI_LanguageCodeLabel + Properties.Settings.Default.Colon;
            this.excelFileLabel.Text = Translate.UI_ExcelFileLabel + Properties.Settings.Default.Colon;
            this.resourceOutputFileNameLabel.Text = Translate.UI_OutputFileNameLabel + Properties.Settings.Default.Colon;
            this.createResourceFileButton.Text = Translate.UI_CreateResourceFileButton;
            this.completeResourceFileGroupBox.Text = Translate.UI_CompleteResourceFileGroupBox;
            this.referencePathLabel.Text = Translate.UI_ReferencePathLabel + Properties.Settings.Default.Colon;
            // Reuses the resource-file caption of the first group, so both resource-file labels
            // read the same.
            this.completePathLabel.Text = Translate.UI_ResourcesFileLabel + Properties.Settings.Default.Colon; 
            this.completionOutputFileNameLabel.Text = Translate.UI_OutputFileNameLabel + Properties.Settings.Default.Colon;
            this.generateCompletionExcelFile.Text = Translate.UI_GenerateCompletionExcelFile;
            this.backButton.Text = Translate.UI_BackButton;
            
            this.titleLabel.Text = Translate.Translation_TranslationModuleName;
        }

        /// <summary>
        /// Uses an information icon. DisplayWarningMessage shows the same caption and differs only
        /// in its warning icon.
        /// </summary>
        public void DisplayMessage(string message)
        {
            CustomMessageBox.Show(
                message,
                Translate.UI_InformationCaption,
                MessageBoxIcon.Information,
                MessageBoxButtons.OK);
        }

        /// <summary>
        /// All four browse handlers share one dialog, so each resets FileName, Filter, Title and
        /// Multiselect before showing it; otherwise the previous handler's filter and file name
        /// would carry over. The text box changes only on OK, so cancelling keeps the earlier path.
        /// </summary>
        private void browseResourceFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog.FileName = Properties.Settings.Default.XmlResourceFile;
            this.openFileDialog.Filter = Properties.Settings.Default.XmlResourceFileFilter;
            this.openFileDialog.Title = Translate.UI_ResourceFileSelectionTitle;
            this.openFileDialog.Multiselect = false;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.resourceFileTextBox.Text = this.openFileDialog.FileName;
            }
        }

        private void browseExcelFile_Click(object sender, EventArgs e)
        {
            // Uses the CSV file name, filter and title instead of the XML resource ones used by
            // the other three handlers.
            this.openFileDialog.FileName = Properties.Settings.Default.CsvTranslationFile;
            this.openFileDialog.Filter = Properties.Settings.Default.CsvTranslationFileFilter;
            this.openFileDialog.Title = Translate.UI_CsvFileSelectionTitle;
            this.openFileDialog.Multiselect = false;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.excelFileTextBox.Text = this.openFileDialog.FileName;
            }
        }

        private void browseReferencePath_Click(object sender, EventArgs e)
        {
            this.openFileDialog.FileName = Properties.Settings.Default.XmlResourceFile;
            this.openFileDialog.Filter = Properties.Settings.Default.XmlResourceFileFilter;
            this.openFileDialog.Title = Translate.UI_ResourceFileSelectionTitle;
            this.openFileDialog.Multiselect = false;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.referencePathTextBox.Text = this.openFileDialog.FileName;
            }
        }

        private void browseResourceToCompletePath_Click(object sender, EventArgs e)
        {
            this.openFileDialog.FileName = Properties.Settings.Default.XmlResourceFile;
            this.openFileDialog.Filter = Properties.Settings.Default.XmlResourceFileFilter;
            this.openFileDialog.Title = Translate.UI_ResourceFileSelectionTitle;
            this.openFileDialog.Multiselect = false;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.completePathTextBox.Text = this.openFileDialog.FileName;
            }
        }
        
        private void createExcelFileButton_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty or malformed path, so an empty text box leads
            // to the warning rather than an exception. The output file name is passed on
            // unchecked.
            if (System.IO.File.Exists(this.resourceFileTextBox.Text))
            {
                // With no subscriber the click does nothing and shows no message.
                if(this.GenerateExcelFileRequested != null)
                {
                    this.GenerateExcelFileRequested(this, new FileEventArgs(this.resourceFileTextBox.Text, this.excelOutputFileName.Text));
                }
            }
            else
            {
                this.DisplayWarningMessage(Translate.UI_FileDoesNotExistWarning);
            }
        }

        private void createResourceFileButton_Click(object sender, EventArgs e)
        {
            // 1st find if file supplied exists.
            if (System.IO.File.Exists(this.excelFileTextBox.Text))
            {
                if(this.GenerateResourceFileRequested != null)
                {
                    // Language name and code (defaults "English" and "en-GB") are passed exactly
                    // as typed, without validation.
                    this.GenerateResourceFileRequested(
                        this, 
                        new LanguageFileEventArgs(
                            this.excelFileTextBox.Text,
                            this.resourceOutputFileName.Text, 
                            this.languageNameTextBox.Text, 
                            this.languageCodeTextBox.Text));
                }
            }
            else
            {
                this.DisplayWarningMessage(Translate.UI_FileDoesNotExistWarning);
            }
        }

        private void generateCompletionExcelFile_Click(object sender, EventArgs e)
        {
            // Both the reference file and the file to complete must exist; if either is missing,
            // one shared warning is shown.
            if (System.IO.File.Exists(this.referencePathTextBox.Text) && System.IO.File.Exists(this.completePathTextBox.Text))
            {
                if (this.CompleteResourceFileRequested != null)
                {
                    this.CompleteResourceFileRequested(
                        this,
                        new ReferenceFileEventArgs(this.completePathTextBox.Text, this.completionOutputFileName.Text, this.referencePathTextBox.Text));
                }
            }
            else
            {
                this.DisplayWarningMessage(Translate.UI_FileDoesNotExistWarning);
            }
        }

        private void DisplayWarningMessage(string message)
        {
            CustomMessageBox.Show(
                message,
                Translate.UI_InformationCaption,
                MessageBoxIcon.Warning,
                MessageBoxButtons.OK);
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Without a subscriber the back button has no effect.
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        #endregion        

        /// <summary>
        /// Disposes the components container only when called with disposing true and the container
        /// is set, then always lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
