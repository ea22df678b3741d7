using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI {
    /// <summary>
    /// Connection panel base class
    /// </summary>
    public partial class ConnectionBase : UserControl {
        /// <summary>
        /// Port container structure
        /// </summary>
        private struct PortContainer {
            /// <summary>
            /// Port
            /// </summary>
            public Port Port { get; set; }
            /// <summary>
            /// Description
            /// </summary>
            public string Description { get; set; }
        }

        /// <summary>
        /// Internal update flag
        /// </summary>
        private Boolean internalUpdate;
        /// <summary>
        /// Connected flag
        /// </summary>
        private Boolean isConnected;

        #region Events
        /// <summary>
        /// Disconnection requested event
        /// </summary>
        public event EventHandler DisconnectionRequested;
        /// <summary>
        /// Refresh port name and port description combobox event
        /// </summary>
        public event EventHandler RefreshRequested;
        /// <summary>
        /// Connection requested event
        /// </summary>
        public event EventHandler ConnectionRequested;
        #endregion

        /// <summary>
        /// Component constructor
        /// </summary>
        public ConnectionBase() {
            InitializeComponent();
            // These strings must match the PortContainer property names, since binding looks the
            // properties up by name. Renaming either side breaks the display and SelectedPort.
            this.portCombobox.DisplayMember = "Description";
            this.portCombobox.ValueMember = "Port";
        }

        /// <summary>
        /// Localize strings
        /// </summary>
        public void LocalizeComponent() {
            this.connectButton.Text = Translate.UI_ConnectButton;
            this.portNameLabel.Text = Translate.UI_PortLabel +
                Properties.Settings.Default.Colon;
            this.portLabel.Text = Translate.UI_ConnectionLabel +
                Properties.Settings.Default.Colon;
            this.echoCheckBox.Text = Translate.UI_RemoveEchoCheckBox;
        }

        /// <summary>
        /// Selected port name
        /// </summary>
        public String SelectedPortName {
            get {
                // Returns null when no port name is selected.
                return (String) this.portNameCombobox.SelectedItem;
            }
        }
        /// <summary>
        /// Selected port
        /// </summary>
        public Port SelectedPort {
            get {
                return (Port) this.portCombobox.SelectedValue;
            }
        }
        /// <summary>
        /// Removes echo characters or not
        /// </summary>
        public Boolean RemoveEcho {
            get {
                return this.echoCheckBox.Checked;
            }
            set {
                this.echoCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Populates ports
        /// </summary>
        /// <param name="ports">Ports</param>
        public void Populate(IEnumerable<Port> ports) {
            // Set internal update flag.
            this.internalUpdate = true;
            // Fallback when nothing was selected before: the first new port, or the default value
            // when the list is empty.
            Port portSelectedValue = ports.FirstOrDefault();
            // Save selected value.
            if (this.portCombobox.SelectedItem != null) {
                portSelectedValue = (Port) this.portCombobox.SelectedValue;
            }
            // Create container.
            List<PortContainer> source = new List<PortContainer>();
            foreach (Port port in ports) {
                PortContainer pc = new PortContainer();
                pc.Port = port;
                pc.Description = port.GetDescription();
                source.Add(pc);
            }
            // Populate items.
            this.portCombobox.DataSource = source;
            if (this.portCombobox.Items.Count > 0) {
                // Start on the first item so that a previous port missing from the new list still
                // leaves a valid selection.
                this.portCombobox.SelectedIndex = 0;
            }
            // Retrieve saved value.
            foreach (PortContainer pc in this.portCombobox.Items) {
                // The loop does not stop at a match, so with duplicate ports the last match is
                // selected. With no match, the first item stays selected.
                if (pc.Port == portSelectedValue) {
                    this.portCombobox.SelectedItem = pc;
                }
            }
            // Clear internal update flag.
            this.internalUpdate = false;
        }
        /// <summary>
        /// Populates port names
        /// </summary>
        /// <param name="portNames">Port names</param>
        public void Populate(IEnumerable<String> portNames) {
            // An empty or null list only clears the items. The flag is left untouched and no
            // selection is made.
            if (portNames == null || portNames.Count() == 0) {
                this.portNameCombobox.Items.Clear();
                return;
            }
            // Set internal update flag.
            this.internalUpdate = true;
            // Save selected value.
            String portNameSelectedValue = string.Empty;
            if (this.portNameCombobox.SelectedItem != null) {
                portNameSelectedValue = (String) this.portNameCombobox.SelectedItem;
            }
            // Populate items.
            this.portNameCombobox.Items.Clear();
            // Clearing and refilling the list drops the selection, so it was saved first.
            this.portNameCombobox.Items.AddRange(portNames.ToArray());
            // Retrieve saved value.
            if (this.portNameCombobox.Items.Contains(portNameSelectedValue)) {
                this.portNameCombobox.SelectedItem = portNameSelectedValue;
            } else {
                if (this.portNameCombobox.Items.Count > 0) {
                    this.portNameCombobox.SelectedIndex = 0;
                }
            }
            // Clear internal update flag.
            this.internalUpdate = false;
        }

        /// <summary>
        /// Changes connection state
        /// </summary>
        public void ConnectionState(Boolean isConnected) {
            this.isConnected = isConnected;
            if (isConnected) {
                this.connectButton.Text = Translate.UI_DisconnectButton;
            } else {
                this.connectButton.Text = Translate.UI_ConnectButton;
            }
            // Settings are locked while connected so they cannot change under an open connection.
            this.echoCheckBox.Enabled = !isConnected;
            this.portNameCombobox.Enabled = !isConnected;
            this.portCombobox.Enabled = !isConnected;
        }

        /// <summary>
        /// Connect button click event handler
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e) {
            if (this.isConnected) {
                if (this.DisconnectionRequested != null) {
                    this.DisconnectionRequested(this, EventArgs.Empty);
                }
            } else {
                // Errors from a previous attempt are cleared before the host tries again and may
                // call SetPortNameError.
                this.errorProvider.Clear();
                if (this.ConnectionRequested != null) {
                    this.ConnectionRequested(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Port selection changed event handler
        /// </summary>
        private void portCombobox_SelectedIndexChanged(object sender, EventArgs e) {
            // A user change of connection type asks the host to reload the lists.
            if (!this.internalUpdate && this.RefreshRequested != null) {
                this.RefreshRequested(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Port name drop-down event handler
        /// </summary>
        private void portNameCombobox_DropDown(object sender, EventArgs e) {
            // Refreshing on drop-down lets the list show the port names present when the user
            // opens it.
            if (!this.internalUpdate && this.RefreshRequested != null) {
                this.RefreshRequested(this, EventArgs.Empty);
            }
        }

        public void SetPortNameError(string message) {
            this.errorProvider.SetError(this.portNameCombobox, message);
        }

        private void informationLabel_MouseEnter(object sender, EventArgs e) {
            // The tooltip is set on each hover, so it uses the current translation.
            this.toolTip.SetToolTip(this.informationLabel, Translate.UI_RemoveEchoInformation);
        }
    }
}
