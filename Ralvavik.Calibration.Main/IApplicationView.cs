using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines the methods, properties and events for the ApplicationView class
    /// </summary>
    public interface IApplicationView : IView
    {
        /// <summary>
        /// Raised by the view to ask the model for the command log it should display.
        /// </summary>
        event EventHandler GetCommandLogRequested;
        /// <summary>
        /// Carries the chosen language name, which the model applies through SetLanguage.
        /// </summary>
        event EventHandler<LanguageEventArgs> ChangeLanguageRequested;

        /// <summary>
        /// Sets the user control
        /// </summary>
        /// <param name="view">The user control</param>
        void SetContentView(IView view);

        /// <summary>
        /// Sets the command log user control
        /// </summary>
        /// <param name="commandLog">The user control</param>
        void SetCommandView(Ralvavik.Common.ICommandLog commandLog);

        /// <summary>
        /// Logs an information message
        /// </summary>
        /// <param name="message">The information message</param>
        void DisplayInformation(string message);

        /// <summary>
        /// Logs a critical error message
        /// </summary>
        /// <param name="message">The critical error message</param>
        void DisplayCriticalError(string message);

        /// <summary>
        /// Logs an error message
        /// </summary>
        /// <param name="message">The error message</param>
        void DisplayError(string message);

        /// <summary>
        /// Logs a warning message
        /// </summary>
        /// <param name="message">The warning message</param>
        void DisplayWarning(string message);

        /// <summary>
        /// Sets the languages
        /// </summary>
        /// <param name="languages">The languages</param>
        void SetLanguages(IEnumerable<string> languages);

        /// <summary>
        /// Sets the application's version
        /// </summary>
        /// <param name="appVersion">The assembly version</param>
        void SetVersion(Version appVersion);

        /// <summary>
        /// Closes the application
        /// </summary>
        void Close();
    }
}
