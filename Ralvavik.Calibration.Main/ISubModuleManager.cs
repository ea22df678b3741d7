/*
 * Coordinates a sub-module, asking its host to swap the content view, close, or report an error.
 */
using System;

using Ralvavik.Common;

namespace Ralvavik.Calibration.Main
{
    public interface ISubModuleManager : IDisposable
    {
        event EventHandler<ContentViewEventArgs> SetContentViewRequested;
        event EventHandler CloseRequested;
        event EventHandler<ErrorEventArgs> ErrorOccurred;

        void DisplayDefaultView();
    }
}
