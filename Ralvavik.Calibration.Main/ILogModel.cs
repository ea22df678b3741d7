using System;
using System.Collections.Generic;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for showing one stored calibration and editing the name of the site it belongs to.
    /// Edit must succeed before the result properties are meaningful.
    /// </summary>
    interface ILogModel : IModel
    {
        /// <summary>
        /// Raised when a stored calibration has been picked for display.
        /// </summary>
        event EventHandler EditRequested;
        /// <summary>
        /// Asks the host to close this screen and refresh the screen below it.
        /// </summary>
        event EventHandler CloseAndRefreshRequested;
        /// <summary>
        /// Asks the host to close this screen and load the calibration on the screen below it.
        /// </summary>
        event EventHandler CloseAndLoadRequested;
        /// <summary>
        /// Failures are reported through this event as well as through the false returns of the
        /// methods.
        /// </summary>
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Gets the calibration information
        /// </summary>
        CalibrationInformation CalibrationInformation { get; }

        /// <summary>
        /// Gets the calibration result list
        /// </summary>
        IList<CalibrationResult> CalibrationResultList { get; }

        /// <summary>
        /// Gets the calibration type
        /// </summary>
        CalibrationType CalibrationType { get; }

        /// <summary>
        /// Gets the dry weight status
        /// </summary>
        DryWeightStatus DryWeightStatus { get; }

        /// <summary>
        /// Gets the sensor name
        /// </summary>
        string SensorName { get; }

        /// <summary>
        /// Gets the parameter name
        /// </summary>
        string ParameterName { get; }

        /// <summary>
        /// Changes the site name
        /// </summary>
        /// <param name="newSiteName">The new site name</param>
        /// <returns>True if success or false otherwise</returns>
        bool ChangeSiteName(string newSiteName);

        /// <summary>
        /// Gets the calibration information
        /// </summary>
        /// <param name="sensor">The sensor</param>
        /// <param name="parameter">The the parameter</param>
        /// <param name="calibrationInformation">The calibration information</param>
        /// <param name="index">The selected calibration index</param>
        /// <returns>True if success or false otherwise</returns>
        bool Edit(Sensor sensor, Parameter parameter, CalibrationInformation calibrationInformation, int index);

        /// <summary>
        /// Loads the calibration logs
        /// </summary>
        /// <returns>True if success or false otherwise</returns>
        bool Load();

        /// <summary>
        /// Returns the range description
        /// </summary>
        /// <returns>The range description</returns>
        string GetRangeDescription();

        /// <summary>
        /// Returns the unit of a reference
        /// </summary>
        /// <param name="reference">The reference</param>
        /// <returns>The unit of the reference</returns>
        string GetReferenceUnit(Reference reference);

        /// <summary>
        /// Returns the unit of a coefficient
        /// </summary>
        /// <param name="coefficient">The coefficient</param>
        /// <returns>The unit of the coefficient</returns>
        string GetCoefficientUnit(Coefficient coefficient);
    }
}
