/*
 * Wraps an embedded connection control. It forwards port lists, the selection, the echo setting,
 * the connection state and port errors to that control, and re-raises the control's connect,
 * disconnect and refresh requests as this view's own events. The Next and Exit buttons raise
 * NextRequested and CloseRequested. Next starts disabled and becomes usable only once
 * ConnectionState reports a connection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Calibration.UI.Properties;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
    public partial class ConnectionView : CustomContent, IConnectionView
    {
        /// <summary>
        /// InitializeComponent must run first, because LocalizeComponent sets text on the controls
        /// it creates.
        /// </summary>
        public ConnectionView()
        {
            InitializeComponent();

            LocalizeComponent();
        }

        public event EventHandler CloseRequested;
        public event EventHandler DisconnectionRequested;
        public event EventHandler RefreshRequested;
        public event EventHandler NextRequested;
        public event EventHandler ConnectionRequested;

        /// <summary>
        /// The embedded control localizes its own labels, and the title is left empty on this
        /// screen.
        /// </summary>
        public void LocalizeComponent()
        {
            connectionBase.LocalizeComponent();

            nextButton.Text      =  Translate.UI_NextButton;
            titleLabel.Text      =  string.Empty;
            exitButton.Text      =  Translate.UI_QuitMenuStrip;
        }

        public string SelectedPortName
        {
            get { return connectionBase.SelectedPortName; }
        }

        /// <summary>
        /// Reads straight through to the embedded control, which holds the selection, so this view
        /// keeps no copy of it.
        /// </summary>
        public Port SelectedPort
        {
            get { return connectionBase.SelectedPort; }
        }

        public bool RemoveEcho
        {
            get { return connectionBase.RemoveEcho; }
            set { connectionBase.RemoveEcho = value; }
        }

        public void Populate(IEnumerable<Port> ports)
        {
            connectionBase.Populate(ports);
        }

        public void Populate(IEnumerable<string> portNames)
        {
            connectionBase.Populate(portNames);
        }

        /// <summary>
        /// Keeps Next enabled exactly while connected, so the user cannot move on without an open
        /// connection.
        /// </summary>
        public void ConnectionState(bool isConnected)
        {
            connectionBase.ConnectionState(isConnected);
            nextButton.Enabled = isConnected;
        }

        public void SetPortNameError(string message)
        {
            connectionBase.SetPortNameError(message);
        }

        /// <summary>
        /// Raises the event only when a handler is attached, so a click with no subscribers does
        /// nothing.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (NextRequested != null)
            {
                NextRequested(this, EventArgs.Empty);
            }
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Re-raises the event with this view as sender, so subscribers see the view rather than
        /// the inner control. With no subscribers, the request is dropped.
        /// </summary>
        private void connectionBase_ConnectionRequested(object sender, EventArgs e)
        {
            if (ConnectionRequested != null)
            {
                ConnectionRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Relays the disconnect request the same way, with this view as sender.
        /// </summary>
        private void connectionBase_DisconnectionRequested(object sender, EventArgs e)
        {
            if (DisconnectionRequested != null)
            {
                DisconnectionRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Relays the refresh request the same way, with this view as sender.
        /// </summary>
        private void connectionBase_RefreshRequested(object sender, EventArgs e)
        {
            if (RefreshRequested != null)
            {
                RefreshRequested(this, EventArgs.Empty);
            }
        }
    }
}
