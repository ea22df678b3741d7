/*
 * Carries a file path string with an event; the value is stored unchanged.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class FilePathEventArgs : EventArgs
    {
        public FilePathEventArgs(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
