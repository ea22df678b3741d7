using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Connection screen; SelectedPort and SelectedPortName are read by the model when a connection
    /// is requested.
    /// </summary>
    public interface IConnectionView : IView
    {
        /// <summary>
        /// Asks the model to close the current link.
        /// </summary>
        event EventHandler DisconnectionRequested;
        event EventHandler RefreshRequested;
        /// <summary>
        /// The model reads the port and echo settings from this view when it handles this event.
        /// </summary>
        event EventHandler ConnectionRequested;
        /// <summary>
        /// Asks to move on to the next step once a connection is open.
        /// </summary>
        event EventHandler NextRequested;

        /// <summary>
        /// Gets the selected port name
        /// </summary>
        string SelectedPortName { get; }

        /// <summary>
        /// Gets the selected port
        /// </summary>
        Ralvavik.Common.Port SelectedPort { get; }

        /// <summary>
        /// Gets and sets the remove echo flag
        /// </summary>
        bool RemoveEcho { get; set; }

        /// <summary>
        /// Populates the view with the available ports
        /// </summary>
        /// <param name="ports">Collection of available ports</param>
        void Populate(IEnumerable<Ralvavik.Common.Port> ports);

        /// <summary>
        /// Populates the view with the available port names
        /// </summary>
        /// <param name="portNames">Collection of available port names</param>
        void Populate(IEnumerable<string> portNames);

        /// <summary>
        /// set the port name error message
        /// </summary>
        /// <param name="message">the message</param>
        void SetPortNameError(string message);

        /// <summary>
        /// Configures the interface according to the connection state
        /// </summary>
        /// <param name="isConnected">The connection status into the sensor </param>
        void ConnectionState(bool isConnected);
    }
}
