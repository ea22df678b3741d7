using System;
using System.Collections.ObjectModel;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Screen for conflict resolution; it reports detections and address changes back through its
    /// two events.
    /// </summary>
    public interface IConflictView : IView
    {
        /// <summary>
        /// Asks the model to scan again for conflicting addresses.
        /// </summary>
        event EventHandler DetectRequested;
        /// <summary>
        /// Carries the serial number and the target address the user chose.
        /// </summary>
        event EventHandler<ChangeAddressEventArgs> ChangeAddressRequested;

        /// <summary>
        /// Writes an error message
        /// </summary>
        /// <param name="message">The message to write</param>
        void WriteErrorMessage(string message);

        /// <summary>
        /// Adds a detected sensor to the interface
        /// </summary>
        /// <param name="serialNumber">The sensor's serialNumber</param>
        /// <param name="description">The sensor's description</param>
        /// <param name="address">The sensor's address</param>
        void AddSensor(string serialNumber, string description, byte address);

        /// <summary>
        /// Adds a detected conflict to the interface
        /// </summary>
        /// <param name="address">The sensor's address</param>
        void AddConflict(byte address);

        /// <summary>
        /// Adds a re-addressed sensor to the interface
        /// </summary>
        /// <param name="serialNumber">The sensor's serialNumber</param>
        /// <param name="description">The sensor's description</param>
        /// <param name="address">The sensor's address</param>
        void AddReaddressedSensor(string serialNumber, string description, byte address);

        /// <summary>
        /// Initialise the conflict interface
        /// </summary>
        void Initialise();

        /// <summary>
        /// Displays a message to the sensor
        /// </summary>
        /// <param name="message">The message to display</param>
        void DisplayMessage(string message);

        /// <summary>
        /// Populates the view with the serial number list
        /// </summary>
        /// <param name="serialNumberList">The list of serial numbers</param>
        void Populate(ReadOnlyCollection<string> serialNumberList);
    }
}
