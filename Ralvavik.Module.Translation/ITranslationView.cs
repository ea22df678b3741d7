using System;

using Ralvavik.Calibration.Main;

namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Translation screen. Each request is raised only once its input files exist.
    /// </summary>
    public interface ITranslationView : IView
    {
        /// <summary>
        /// Asks for a resource file to be turned into a CSV file.
        /// </summary>
        event EventHandler<FileEventArgs> GenerateExcelFileRequested;

        /// <summary>
        /// Asks for the entries of the reference file that the other file lacks, as a CSV file.
        /// </summary>
        event EventHandler<ReferenceFileEventArgs> CompleteResourceFileRequested;

        /// <summary>
        /// Asks for a translated CSV file to be turned into a language resource file.
        /// </summary>
        event EventHandler<LanguageFileEventArgs> GenerateResourceFileRequested;

        void DisplayMessage(string message);
    }
}
