using System;
using System.Collections.Generic;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for the main sensor list: it scans the bus, tracks address conflicts and starts the
    /// detail, real time and calibration screens.
    /// </summary>
    interface IMainModel : IModel, IDisposable
    {
        /// <summary>
        /// Raised for each sensor found during a scan.
        /// </summary>
        event EventHandler<SensorEventArgs> SensorDetectedEvent;
        /// <summary>
        /// Raised for each address found to be shared during a scan.
        /// </summary>
        event EventHandler<AddressEventArgs> ConflictDetectedEvent;
        event EventHandler RefreshRequested;
        event EventHandler InitialiseRequested;
        event EventHandler<SensorEventArgs> DetailSensorRequested;
        /// <summary>
        /// Carries the detailed description lines for a single sensor.
        /// </summary>
        event EventHandler<ConfigDescEventArgs> AddSensorDetailEvent;
        /// <summary>
        /// Raised to hand control to the conflict resolution screen.
        /// </summary>
        event EventHandler ResolveConflictRequested;
        event EventHandler RealTimeRequested;
        event EventHandler CalibrationRequested;
        /// <summary>
        /// Errors from scans and sensor commands are reported here rather than thrown to the view.
        /// </summary>
        event EventHandler<Ralvavik.Common.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Gets the conflict addresses
        /// </summary>
        IList<byte> Conflicts { get; }

        /// <summary>
        /// Gets the sensors
        /// </summary>
        IList<Sensor> Sensors { get; }

        /// <summary>
        /// Gets the selected sensors
        /// </summary>
        IList<Sensor> SelectedSensors { get; }

        /// <summary>
        /// Initialise a scan of the network. Detect and de-addressed conflicts if present.
        /// </summary>
        void Initialise();

        /// <summary>
        /// Scans the network
        /// </summary>
        void Scan();

        /// <summary>
        /// Requests detail for a specific sensor
        /// </summary>
        /// <param name="sensor">The sensor for which to upload details</param>
        void DetailSensor(Sensor sensor);

        /// <summary>
        /// Refreshes the sensor list
        /// </summary>
        void Refresh();

        /// <summary>
        /// De-addresses all conflict addresses
        /// </summary>
        void ResolveConflict();

        /// <summary>
        /// Requests to start a real-time data acquisition
        /// </summary>
        void RealTime(IEnumerable<string> serialNumberList);

        /// <summary>
        /// Requests to schedule a data acquisition
        /// </summary>
        /// <param name="serialNumberList">The list of serial numbers</param>
        void Calibrate(IEnumerable<string> serialNumberList);

        /// <summary>
        /// Requests to configure the sensor according to the buffer
        /// </summary>
        /// <param name="serialNumberList">The list of serial numbers</param>
        void Config(IEnumerable<string> serialNumberList);

        /// <summary>
        /// Requests to load the configuration
        /// </summary>
        /// <param name="serialNumberList">The list of serial numbers</param>
        void LoadConfig(IEnumerable<string> serialNumberList);
    }
}
