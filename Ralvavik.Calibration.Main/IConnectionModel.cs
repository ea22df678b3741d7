using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for picking a port and opening the link to the instruments. The port type is chosen
    /// first, and the port names depend on it.
    /// </summary>
    interface IConnectionModel : IModel
    {
        /// <summary>
        /// Asks for the list of available ports to be rebuilt.
        /// </summary>
        event EventHandler RefreshRequested;
        event EventHandler ConnectionRequested;
        /// <summary>
        /// Raised when the user moves on from the connection step.
        /// </summary>
        event EventHandler NextRequested;
        /// <summary>
        /// Raised when the echo removal setting changes, so the open link can take on the new
        /// value.
        /// </summary>
        event EventHandler RemoveEchoFlagChanged;

        /// <summary>
        /// Gets and sets the selected port
        /// </summary>
        Ralvavik.Common.Port SelectedPort { get; set; }

        /// <summary>
        /// Gets and sets the selected port name
        /// </summary>
        string SelectedPortName { get; set; }

        /// <summary>
        /// Gets and sets the remove echo flag
        /// </summary>
        bool RemoveEcho { get; set; }

        /// <summary>
        /// Gets if a connection is established
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Gets the available ports
        /// </summary>
        IEnumerable<Ralvavik.Common.Port> Ports { get; }

        /// <summary>
        /// Returns the port name corresponding to the selected port type
        /// </summary>
        /// <returns>The port name corresponding to the selected port type</returns>
        IEnumerable<string> PortNames(Ralvavik.Common.Port port);

        /// <summary>
        /// Refresh the available ports
        /// </summary>
        void Refresh();

        /// <summary>
        /// Prepares the platform for the next module
        /// </summary>
        void Next();

        /// <summary>
        /// Establish connexion with the instrument
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnect from the instrument
        /// </summary>
        void Disconnect();
    }
}
