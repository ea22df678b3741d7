/*
 * Carries a language string with an event, fixed once the object is built.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class LanguageEventArgs : EventArgs
    {
        public LanguageEventArgs(string language)
        {
            Language = language;
        }

        public string Language { get; private set; }
    }
}
