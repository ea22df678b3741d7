/*
 * Backs the connection screen by keeping the chosen port type, port name and echo option, and by
 * turning the user's actions into events for the screen's listeners. Connect and Disconnect go
 * straight to the shared SensorManager, and IsConnected is read from it on each access rather than
 * stored here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Common;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Holds the chosen port and opens or closes it through the SensorManager, which also reports
    /// the failures.
    /// </summary>
    internal class ConnectionModel : IConnectionModel
    {
        private SensorManager sensorManager;
        /// <summary>
        /// Backing field for RemoveEcho, which Connect passes to the SensorManager.
        /// </summary>
        private bool removeEcho;

        public event EventHandler CloseRequested;
        public event EventHandler RefreshRequested;
        public event EventHandler ConnectionRequested;
        public event EventHandler NextRequested;
        public event EventHandler RemoveEchoFlagChanged;

        public ConnectionModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
        }

        public Port SelectedPort { get; set; }

        public string SelectedPortName { get; set; }

        public bool RemoveEcho
        {
            get { return this.removeEcho; }
            // Raises RemoveEchoFlagChanged on every assignment, even when the value does not
            // change.
            set
            {
                this.removeEcho = value;
                OnEvent(RemoveEchoFlagChanged);
            }
        }

        public bool IsConnected
        {
            get { return this.sensorManager.IsConnected; }
        }

        public IEnumerable<Port> Ports
        {
            // Lists every value declared in the Port enum, ordered by underlying value.
            get { return Enum.GetValues(typeof(Port)).Cast<Port>(); }
        }

        public IEnumerable<string> PortNames(Port port)
        {
            return this.sensorManager.GetPortNames(port);
        }

        public void Refresh()
        {
            OnEvent(RefreshRequested);
        }

        public void Next()
        {
            OnEvent(NextRequested);
        }

        /// <summary>
        /// On success the next screen is asked for; on failure the port list is refreshed.
        /// </summary>
        public void Connect()
        {
            // Uses the current SelectedPort, SelectedPortName and RemoveEcho, so the screen must
            // set them before calling.
            if (this.sensorManager.Connect(this.SelectedPort, this.SelectedPortName, this.RemoveEcho))
            {
                OnEvent(ConnectionRequested);
            }
            else
            {
                OnEvent(RefreshRequested);
            }
        }

        public void Disconnect()
        {
            this.sensorManager.Disconnect();
        }

        public void Close()
        {
            OnEvent(CloseRequested);
        }

        private void OnEvent(EventHandler handler)
        {
            // The null check covers events with no subscribers; each handler gets this model as
            // sender and empty arguments.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
