/*
 * Presents the bootload screen: a connection panel, plus a file picker and a button that asks for
 * a bootload. Port selection, port lists, error text and the echo setting are handed straight to
 * the embedded connectionBase. Its connect, disconnect and refresh requests are raised again from
 * this view with the view as sender. Listeners drive the view back through Populate,
 * SetPortNameError and ConnectionState, which also gates the bootload controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvavik.Common;
using Ralvavik.Module.Bootload;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI {
    public partial class BootloadView : CustomContent, IBootloadView, IView {
        #region Properties

        public string SelectedPortName {
            get {
                return connectionBase.SelectedPortName; 
            }
        }

        public Port SelectedPort {
            get { 
                return connectionBase.SelectedPort; 
            }
        }

        public bool RemoveEcho {
            get {
                return connectionBase.RemoveEcho;
            }
            set {
                connectionBase.RemoveEcho = value;
            }
        }
        #endregion
        public BootloadView()
            : base() {
            // InitializeComponent has to run first because it creates the controls that
            // LocalizeComponent writes translated text into.
            InitializeComponent();
            LocalizeComponent();
        }

        #region Functions

        public void LocalizeComponent() {
            connectionBase.LocalizeComponent();
            titleLabel.Text = Translate.Bootload_BootloadModuleName;
            backButton.Text = Translate.UI_BackButton;
            this.informationMessage.Text = Translate.UI_BootloadInformationMessage;
            // The file label gets a colon from settings appended, unlike the other texts, which
            // are used exactly as translated.
            this.bootloadFileLabel.Text = Translate.UI_BootloadFileLabel + Properties.Settings.Default.Colon;
            bootloadButton.Text = Translate.UI_BootloadButton;
        }

        /// <summary>
        /// Each forwarding handler below ignores the incoming sender and args and raises its own
        /// event with this view as sender and EventArgs.Empty; nothing happens when no one has
        /// subscribed.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e) {
            if (CloseRequested != null) {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void connectionBase_DisconnectionRequested(object sender, EventArgs e) {
            if (DisconnectionRequested != null) {
                DisconnectionRequested(this, EventArgs.Empty);
            }
        }

        private void connectionBase_ConnectionRequested(object sender, EventArgs e) {
            if (ConnectionRequested != null) {
                ConnectionRequested(this, EventArgs.Empty);
            }
        }

        private void connectionBase_RefreshRequested(object sender, EventArgs e) {
            if (RefreshRequested != null) {
                RefreshRequested(this, EventArgs.Empty);
            }
        }

        public void Populate(IEnumerable<Port> ports) {
            connectionBase.Populate(ports);
        }

        public void Populate(IEnumerable<string> portNames) {
            connectionBase.Populate(portNames);
        }

        public void SetPortNameError(string message) {
            connectionBase.SetPortNameError(message);
        }

        public void ConnectionState(bool isConnected) {
            connectionBase.ConnectionState(isConnected);
            // The bootload group box follows the connection state, so the file picker and bootload
            // button can only be used while connected.
            this.bootloadGroupBox.Enabled = isConnected;
        }

        private void bootloadButton_Click(object sender, EventArgs e) {
            if (BootloadRequested != null) {
                // The textbox text is passed exactly as it stands, whether picked through the
                // dialog or typed by hand, and may be empty; the view does no checking of the
                // path.
                BootloadRequested(this, new FilePathEventArgs(this.bootloadFileTextBox.Text));
            }
        }

        private void browseBootloadFile_Click(object sender, EventArgs e) {
            // The dialog opens on the file name stored in settings on every click, and with
            // multiselect off its FileName is a single path; on cancel the textbox keeps its old
            // text.
            this.openFileDialog.FileName = Properties.Settings.Default.BootloadFile;
            this.openFileDialog.Filter = Properties.Settings.Default.BootloadFileFilter;
            this.openFileDialog.Title = Translate.UI_BootloadFileSelectionTitle;
            this.openFileDialog.Multiselect = false;

            if (this.openFileDialog.ShowDialog() == DialogResult.OK) {
                this.bootloadFileTextBox.Text = this.openFileDialog.FileName;
            }
        }

        public void DisplayInformationMessage(string message) {
            // Both message methods show a modal box with a translated caption and only an OK
            // button, so they block until dismissed.
            CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Asterisk, MessageBoxButtons.OK);
        }

        public void DisplayErrorMessage(string message) {
            CustomMessageBox.Show(message, Translate.UI_ErrorCaption, MessageBoxIcon.Error, MessageBoxButtons.OK);
        }

        #endregion

        #region Events

        public event EventHandler CloseRequested;
        public event EventHandler DisconnectionRequested;
        public event EventHandler RefreshRequested;
        public event EventHandler ConnectionRequested;
        public event EventHandler<FilePathEventArgs> BootloadRequested;

        #endregion
    }
}
