using System;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines the methods, properties and events for the View classes
    /// </summary>
    interface IModel
    {
        /// <summary>
        /// Raised when a model asks its host to close the screen it drives.
        /// </summary>
        event EventHandler CloseRequested;

        /// <summary>
        /// Closes the calibration form
        /// </summary>
        void Close();
    }
}
