/*
 * Subscribes to the translation screen's three file requests and its close request, and forwards
 * each one unchanged to the matching TranslationModel call. A message is shown only when that call
 * returns true.
 */
using System;

using Ralvavik.Resources;

namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Wires the TranslationModel to an ITranslationView; a failure is reported by the model, a
    /// success here.
    /// </summary>
    internal class TranslationPresenter
    {
        private TranslationModel model;
        private ITranslationView view;

        public TranslationPresenter(TranslationModel model, ITranslationView view)
        {
            this.model = model;
            this.view = view;

            this.view.GenerateExcelFileRequested += this.view_GenerateExcelFileRequested;
            this.view.GenerateResourceFileRequested += this.view_GenerateResourceFileRequested;
            this.view.CompleteResourceFileRequested += this.view_CompleteResourceFileRequested;
            this.view.CloseRequested += this.view_CloseRequested;
        }

        private void view_GenerateExcelFileRequested(object sender, FileEventArgs e)
        {
            // The CSV file is written in the folder of the input file, under the given output
            // name.
            if (this.model.GenerateCsvFile(e.FilePath, e.OutputFileName))
            {
                this.view.DisplayMessage(Translate.Main_GenerateCsvFileActionSuccessful);
            }
        }

        private void view_GenerateResourceFileRequested(object sender, LanguageFileEventArgs e)
        {
            if (this.model.GenerateResourceFile(e.FilePath, e.OutputFileName, e.LanguageName, e.LanguageCode))
            {
                this.view.DisplayMessage(Translate.Main_GenerateResourceFileActionSuccessful);
            }
        }

        private void view_CompleteResourceFileRequested(object sender, ReferenceFileEventArgs e)
        {
            if (this.model.CompleteResourceFile(e.FilePath, e.OutputFileName, e.ReferenceFilePath))
            {
                // Completion also writes a CSV file, so it reuses the CSV success message.
                this.view.DisplayMessage(Translate.Main_GenerateCsvFileActionSuccessful);
            }
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            // The model raises CloseRequested, which the module manager passes on as its own.
            this.model.Close();
        }
    }
}
