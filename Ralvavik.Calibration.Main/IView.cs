/*
 * Defines the base for every screen: a close request and a hook to apply localized text.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public interface IView
    {
        event EventHandler CloseRequested;

        void LocalizeComponent();
    }
}
