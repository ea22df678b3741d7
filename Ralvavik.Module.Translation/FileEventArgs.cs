using System;

namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Carries an input file and the name of the file to write.
    /// </summary>
    public class FileEventArgs : EventArgs
    {
        public FileEventArgs(string filePath, string outputFileName)
        {
            FilePath = filePath;
            OutputFileName = outputFileName;
        }

        public string FilePath { get; private set; }

        public string OutputFileName { get; private set; }
    }
}
