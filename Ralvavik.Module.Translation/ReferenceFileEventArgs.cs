namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Carries the resource file to complete (FilePath) and the reference file that holds every
    /// entry.
    /// </summary>
    public class ReferenceFileEventArgs : FileEventArgs
    {
        public ReferenceFileEventArgs(string filePath, string outputFileName, string referenceFilePath)
            : base(filePath, outputFileName)
        {
            ReferenceFilePath = referenceFilePath;
        }

        public string ReferenceFilePath { get; private set; }
    }
}
