using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines the methods, properties and events for the MainView class
    /// </summary>
    public interface IMainView : IView
    {
        /// <summary>
        /// Carries the serial number of the sensor whose detail the user asked for.
        /// </summary>
        event EventHandler<SerialNumberEventArgs> SensorDetailRequested;
        /// <summary>
        /// Asks the model to scan the bus again.
        /// </summary>
        event EventHandler ScanRequested;
        /// <summary>
        /// Asks for the sensors picked in SelectedSensors to be configured.
        /// </summary>
        event EventHandler ConfigRequested;
        /// <summary>
        /// Asks for the configuration of the sensors picked in SelectedSensors to be loaded.
        /// </summary>
        event EventHandler ConfigLoadRequested;
        event EventHandler ResolveConflictRequested;
        event EventHandler RealTimeRequested;
        event EventHandler CalibrationRequested;

        /// <summary>
        /// Gets the selected sensors
        /// </summary>
        IEnumerable<string> SelectedSensors { get; }

        /// <summary>
        /// Updates the instrument address
        /// </summary>
        /// <param name="serialNumber">The serialNumber</param>
        /// <param name="address">The new address</param>
        void UpdateAddress(string serialNumber, byte address);

        /// <summary>
        /// Updates the instrument status
        /// </summary>
        /// <param name="serialNumber">The serialNumber</param>
        /// <param name="statut">The new instrument status</param>
        void UpdateStatut(string serialNumber, bool statut);

        /// <summary>
        /// Enables or disables the check box according to the new status
        /// </summary>
        /// <param name="check">The new check box status</param>
        void UpdateCheckBox(string serialNumber, bool check);

        /// <summary>
        /// Adds a new sensor to the list
        /// </summary>
        /// <param name="serialNumber">The serialNumber</param>
        /// <param name="description">The description</param>
        /// <param name="address">The address</param>
        void AddSensor(string serialNumber, string description, byte address);

        /// <summary>
        /// Adds the detailed description of a sensor
        /// </summary>
        /// <param name="description">Sensor description</param>
        void AddSensorDetail(List<string> description);

        /// <summary>
        /// Overload with a flag telling whether the sensor came from a scan.
        /// </summary>
        void AddSensor(string serialNumber, string description, byte address, bool scanned);

        /// <summary>
        /// Adds a new conflict address to the conflict list
        /// </summary>
        /// <param name="address">The address</param>
        void AddConflict(byte address);

        /// <summary>
        /// Clears the sensor list and conflict address list
        /// </summary>
        void Clear();
    }
}
