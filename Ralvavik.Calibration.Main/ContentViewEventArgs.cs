/*
 * Carries an IView reference with an event, set once in the constructor.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class ContentViewEventArgs : EventArgs
    {
        public ContentViewEventArgs(IView view)
        {
            View = view;
        }

        public IView View { get; private set; }
    }
}
