namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Carries a translated CSV file (FilePath) and the language it is for.
    /// </summary>
    public class LanguageFileEventArgs : FileEventArgs
    {
        public LanguageFileEventArgs(string filePath, string outputFileName, string languageName, string languageCode)
            : base(filePath, outputFileName)
        {
            LanguageName = languageName;
            LanguageCode = languageCode;
        }

        public string LanguageName { get; private set; }

        public string LanguageCode { get; private set; }
    }
}
