using System;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines the methods, properties and events for the LogView class
    /// </summary>
    public interface ILogView : IView
    {
        /// <summary>
        /// Asks the model to load the calibration shown in this view.
        /// </summary>
        event EventHandler LoadRequested;
        /// <summary>
        /// Raised when the user edits the site name; the model reads the new name from SiteName.
        /// </summary>
        event EventHandler ChangeSiteNameRequested;

        /// <summary>
        /// Read back by the model when a site rename is requested, so it must hold the user's text
        /// at that moment.
        /// </summary>
        string SiteName { get; set; }

        /// <summary>
        /// Displays a message to the user
        /// </summary>
        /// <param name="message">The message</param>
        void DisplayMessage(string message);

        /// <summary>
        /// Displays the information on the current calibration result
        /// </summary>
        /// <param name="range">The range description</param>
        /// <param name="date">The date</param>
        /// <param name="operatorName">The operator name</param>
        void Edit(string sensorName, string parameterName, string range, string date, string operatorName);

        /// <summary>
        /// Displays a new result
        /// </summary>
        /// <param name="calibrationDescription">The calibration description</param>
        /// <param name="referenceValue">The reference value</param>
        /// <param name="referenceUnit">The reference unit</param>
        /// <param name="coefficientValue">The coefficient value</param>
        /// <param name="coefficientUnit">The coefficient unit</param>
        /// <param name="coefficientStatus">The coefficient information</param>
        void AddResult(string calibrationDescription, float referenceValue, string referenceUnit,
            float coefficientValue, float grossValue, string coefficientUnit, CoefficientStatus coefficientStatus, bool displayReference);

        /// <summary>
        /// Edits the users interface according to the site name and dry weight status
        /// </summary>
        /// <param name="siteName">The site name</param>
        /// <param name="dryWeightStatus">The dry weight status</param>
        void EditSite(string siteName, DryWeightStatus dryWeightStatus);
    }
}
