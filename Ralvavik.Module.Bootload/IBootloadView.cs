using System;
using System.Collections.Generic;

using Ralvavik.Calibration.Main;
using Ralvavik.Common;

namespace Ralvavik.Module.Bootload
{
    /// <summary>
    /// Bootload screen: the connection settings of the connection screen, without Next, and a
    /// firmware file to load into every sensor on the bus.
    /// </summary>
    public interface IBootloadView : IView
    {
        event EventHandler DisconnectionRequested;
        event EventHandler RefreshRequested;
        event EventHandler ConnectionRequested;

        /// <summary>
        /// Carries the file path as typed; it may be empty or name no file.
        /// </summary>
        event EventHandler<FilePathEventArgs> BootloadRequested;

        /// <summary>
        /// Gets the selected port name
        /// </summary>
        string SelectedPortName { get; }

        /// <summary>
        /// Gets the selected port
        /// </summary>
        Port SelectedPort { get; }

        /// <summary>
        /// Gets and sets the remove echo flag
        /// </summary>
        bool RemoveEcho { get; set; }

        void Populate(IEnumerable<Port> ports);

        void Populate(IEnumerable<string> portNames);

        void SetPortNameError(string message);

        /// <summary>
        /// Configures the interface according to the connection state; the bootload part is
        /// enabled only while connected.
        /// </summary>
        void ConnectionState(bool isConnected);

        void DisplayInformationMessage(string message);

        void DisplayErrorMessage(string message);
    }
}
