using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for finding sensors that share a bus address and moving them to free addresses.
    /// Initialise must be called with the current sensors and conflicts before Detect or Resolve.
    /// </summary>
    interface IConflictModel : IModel, IDisposable
    {
        /// <summary>
        /// Raised to ask the host to begin a resolution pass.
        /// </summary>
        event EventHandler InitialiseResolutionRequested;
        /// <summary>
        /// Raised once for each address found to be shared by more than one sensor.
        /// </summary>
        event EventHandler<AddressEventArgs> ConflictDetectedEvent;
        event EventHandler<SensorEventArgs> SensorDetectedEvent;
        /// <summary>
        /// Raised after ChangeAddress has moved a sensor, so views can show its new address.
        /// </summary>
        event EventHandler<SensorEventArgs> SensorReaddressedEvent;

        /// <summary>
        /// Gets the sensor list
        /// </summary>
        ReadOnlyCollection<Sensor> SensorList { get; }

        /// <summary>
        /// Gets the serialNumbers list
        /// </summary>
        ReadOnlyCollection<string> SerialNumberList { get; }

        /// <summary>
        /// Initialise a conflict resolution
        /// </summary>
        /// <param name="sensors">The sensors</param>
        /// <param name="conflicts">The conflicts</param>
        void Initialise(IList<Sensor> sensors, IList<byte> conflicts);

        /// <summary>
        /// Detect the conflicts
        /// </summary>
        /// <returns>True if success or false otherwise</returns>
        bool Detect();

        /// <summary>
        /// Resolve the address conflict 
        /// </summary>
        /// <param name="address">The conflict address</param>
        /// <returns>True if success or false otherwise</returns>
        bool Resolve(byte address);

        /// <summary>
        /// Changes the sensor's address
        /// </summary>
        /// <param name="serialNumber">The sensor's serialNumber</param>
        /// <param name="address">The sensor's address</param>
        /// <returns>True if success or false otherwise</returns>
        bool ChangeAddress(string serialNumber, byte address);
    }
}
