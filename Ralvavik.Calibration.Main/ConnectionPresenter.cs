/*
 * Links a serial-connection model to its view. The constructor subscribes to events on both, then
 * fills the view with the ports, the port names for the view's selected port, and the model's echo
 * flag. View requests become model calls (connect, disconnect, close, next). After a disconnect or
 * any refresh request, the port lists and connection state are redrawn. Both model and view must
 * be non-null when the presenter is built, because the constructor uses them at once.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    internal class ConnectionPresenter
    {
        private IConnectionModel model;
        private IConnectionView view;

        public ConnectionPresenter(IConnectionModel model, IConnectionView view)
        {
            this.model = model;
            this.view = view;

            this.model.RefreshRequested += this.OnRefreshRequested;
            this.model.RemoveEchoFlagChanged += this.model_RemoveEchoFlagChanged;

            this.view.RefreshRequested += this.OnRefreshRequested;
            this.view.CloseRequested += this.view_CloseRequested;
            this.view.DisconnectionRequested += this.view_DisconnectionRequested;
            this.view.ConnectionRequested += this.view_ConnectionRequested;
            this.view.NextRequested += this.view_NextRequested;

            this.view.Populate(this.model.Ports);
            // Port names are looked up for whatever port the view reports as selected, so the port
            // list is filled first.
            this.view.Populate(this.model.PortNames(this.view.SelectedPort));
            this.view.RemoveEcho = this.model.RemoveEcho;
        }

        private void model_RemoveEchoFlagChanged(object sender, EventArgs e)
        {
            this.view.RemoveEcho = this.model.RemoveEcho;
        }

        private void view_DisconnectionRequested(object sender, EventArgs e)
        {
            this.model.Disconnect();
            this.view.ConnectionState(this.model.IsConnected);
            this.RefreshPorts();
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            // Disconnects before closing the model; the view is not updated on this path.
            this.model.Disconnect();
            this.model.Close();
        }

        private void view_ConnectionRequested(object sender, EventArgs e)
        {
            bool viewValidation = this.ViewValidation();

            if (viewValidation)
            {
                // The view's port, port name and echo choice are copied to the model before
                // Connect; if validation fails, nothing reaches the model.
                this.model.SelectedPort = this.view.SelectedPort;
                this.model.SelectedPortName = this.view.SelectedPortName;
                this.model.RemoveEcho = this.view.RemoveEcho;

                this.model.Connect();
            }
        }

        private void view_NextRequested(object sender, EventArgs e)
        {
            // A Next request is ignored while the model is not connected.
            if (this.model.IsConnected)
            {
                this.model.Next();
            }
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            this.RefreshPorts();
        }

        private void RefreshPorts()
        {
            this.view.Populate(this.model.Ports);
            this.view.Populate(this.model.PortNames(this.view.SelectedPort));
            this.view.ConnectionState(this.model.IsConnected);
        }

        private bool ViewValidation()
        {
            // Only a null port name is rejected; an empty string passes validation and shows no
            // error.
            if (this.view.SelectedPortName == null)
            {
                this.view.SetPortNameError(Ralvavik.Resources.Translate.UI_EmptyFieldError);
            }

            return this.view.SelectedPortName != null;
        }
    }
}
