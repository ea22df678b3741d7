/*
 * Declares the application-level model contract, which reports back through events for content
 * changes, errors and closing, and offers module loading, language switching and version lookup.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface IApplicationModel : IDisposable
    {
        event EventHandler<ContentViewEventArgs> SetContentViewRequested;
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorOccurred;
        event EventHandler CloseRequested;

        Ralvavik.Common.ICommandLog CommandLog { get; }
        Version Version { get; }
        void LoadModules();
        void SetLanguage(string language);
        IEnumerable<string> GetLanguages();
    }
}
