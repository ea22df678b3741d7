using System;
using System.Collections.Generic;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines the methods, properties and events for the ParameterModel class
    /// </summary>
    interface IParameterModel : IModel, IDisposable
    {
        /// <summary>
        /// Raised for each calibration record loaded for the parameter being edited.
        /// </summary>
        event EventHandler<CalibrationInformationEventArgs> CalibrationInformationAdded;
        /// <summary>
        /// Carries the index of the calibration chosen for detail, into CalibrationInformationList.
        /// </summary>
        event EventHandler<IndexEventArgs> DetailCalibrationRequested;
        /// <summary>
        /// Raised when Edit has loaded a sensor and parameter.
        /// </summary>
        event EventHandler EditRequested;
        /// <summary>
        /// Raised when the calibration stored in the sensor has to be shown.
        /// </summary>
        event EventHandler LoadCurrentCalibrationRequested;
        /// <summary>
        /// Errors are reported through this event as well as through the false return values.
        /// </summary>
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Gets the calibration information list
        /// </summary>
        IList<CalibrationInformation> CalibrationInformationList { get; }

        /// <summary>
        /// Gets the calibration results
        /// </summary>
        IList<CurrentCalibrationResult> CurrentCalibrationResults { get; }

        /// <summary>
        /// Gets the current calibration index
        /// </summary>
        int CurrentCalibrationIndex { get; }

        /// <summary>
        /// Gets the edited sensor
        /// </summary>
        Sensor EditedSensor { get; }

        /// <summary>
        /// Gets the edited parameter
        /// </summary>
        Parameter EditedParameter { get; }

        /// <summary>
        /// Gets the edited parameter's name
        /// </summary>
        string ParameterName { get; }

        /// <summary>
        /// Gets the calibration type
        /// </summary>
        CalibrationType CalibrationType { get; }

        /// <summary>
        /// Edits an existing sensor and parameter
        /// </summary>
        /// <param name="sensor">The sensor</param>
        /// <param name="parameter">The parameter</param>
        /// <returns>True if success or false otherwise</returns>
        bool Edit(Sensor sensor, Parameter parameter);

        /// <summary>
        /// Request the detail for a calibration result
        /// </summary>
        /// <param name="index">The calibration result index</param>
        void DetailCalibration(int index);

        /// <summary>
        /// Gets the unit of the parameter being edited
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Gets the parameter configuration
        /// </summary>
        ParameterConfiguration parameterConfig { get; }

        /// <summary>
        /// Sets the coefficients as the default factory coefficients
        /// </summary>
        /// <returns>True if success or false otherwise</returns>
        bool SetDefaultFactoryCoefficients();

        /// <summary>
        /// Gets the Range description
        /// </summary>
        /// <param name="range">The range</param>
        /// <returns>The Range description</returns>
        string GetStatusDescription(Range range);

        /// <summary>
        /// Loads the current calibration results
        /// </summary>
        /// <returns>True if success or false otherwise</returns>
        bool LoadCurrentCalibration();

        /// <summary>
        /// Reloads the calibration
        /// </summary>
        /// <returns>True if success or false otherwise</returns>
        bool Reload();

        /// <summary>
        /// Sets the cofficients accordingly to an offset calibration
        /// </summary>
        /// <param name="referenceValue">The reference value</param>
        /// <returns>True if success or false otherwise</returns>
        bool SetOffset(float referenceValue);

        /// <summary>
        /// Sets the cofficients accordingly to a slope calibration
        /// </summary>
        /// <param name="referenceValue">The reference value</param>
        /// <returns>True if success or false otherwise</returns>
        bool SetSlope(float referenceValue);
    }
}
