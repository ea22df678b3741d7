using System;
using System.Collections.Generic;
using System.Linq;

using Ralvavik.Calibration.Main;
using Ralvavik.Common;

namespace Ralvavik.Module.Bootload
{
    /// <summary>
    /// Model behind the bootload screen. It owns its own link to the bus, so the port must not be
    /// held open by the calibration module at the same time.
    /// </summary>
    internal class BootloadModel : IDisposable
    {
        private Ralvavik.Calibration.Calibration calibration;
        private bool disposed;

        /// <summary>
        /// One bootloader for the module's lifetime, so a retry after a failed step resumes at that
        /// step.
        /// </summary>
        private Bootloader bootloader;

        #region Events
        public event EventHandler RefreshRequested;
        public event EventHandler CloseRequested;
        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;
        #endregion Events

        #region Constructors
        public BootloadModel()
        {
            // A 2-wire line echoes each request, so echo removal starts on.
            this.RemoveEcho = true;
            this.calibration = new Ralvavik.Calibration.Calibration();
            this.bootloader = new Bootloader(this.calibration);
            this.bootloader.ErrorOccured += new EventHandler<Common.ErrorEventArgs>(bootloader_ErrorOccured);
        }
        #endregion Constructors

        public Port SelectedPort { get; set; }

        public string SelectedPortName { get; set; }

        public bool RemoveEcho { get; set; }

        public bool IsConnected
        {
            get { return this.calibration.IsConnected; }
        }

        public IEnumerable<Port> Ports
        {
            get { return Enum.GetValues(typeof(Port)).Cast<Port>(); }
        }

        public IEnumerable<string> PortNames(Port port)
        {
            return this.calibration.GetPortNames(port);
        }

        public void Refresh()
        {
            if (RefreshRequested != null)
            {
                RefreshRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The screen is refreshed whether or not the port opened, so it shows the real state.
        /// </summary>
        public void Connect()
        {
            if (!this.calibration.Connect(this.SelectedPort, this.SelectedPortName, this.RemoveEcho))
            {
                OnError(this.calibration.ErrorDetail);
            }

            this.Refresh();
        }

        public void Disconnect()
        {
            this.calibration.Disconnect();
        }

        /// <summary>
        /// Every sensor on the bus takes the firmware at once: the sensor handed to the bootloader
        /// has address 0, so each command goes out in its broadcast form. Its identifier is the
        /// description the file holds, which selects the bootloader settings in the sensor library.
        /// </summary>
        public bool Bootload(string filePath)
        {
            string description;

            try
            {
                description = A43Reader.ExtractDescription(filePath);
            }
            catch (Exception ex)
            {
                OnError(new Common.ErrorEventArgs(ex.Message, Severity.Warning, (int)eventID.Error_Description_Extraction));
                return false;
            }

            Sensor sensor = new Sensor(string.Empty, description, 0, string.Empty, 0, string.Empty, 0, null, 0, 0, null);
            return this.bootloader.Bootload(sensor, filePath);
        }

        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void bootloader_ErrorOccured(object sender, Common.ErrorEventArgs e)
        {
            OnError(e);
        }

        private void OnError(Common.ErrorEventArgs error)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, error);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposing the calibration closes the port.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                this.bootloader.ErrorOccured -= new EventHandler<Common.ErrorEventArgs>(bootloader_ErrorOccured);
                this.calibration.Dispose();
                disposed = true;
            }
        }

        #endregion
    }
}
