/*
 * Connects the bootload screen to its model. The constructor subscribes to the model's and the
 * view's events and fills the port lists. Each later view request becomes a model call, followed
 * by a repopulation of the port lists and connection state wherever that state may have changed. A
 * connection is tried only once a port name is chosen, and a bootload only for a path that names
 * an existing file.
 */
using System;
using System.IO;

using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Module.Bootload
{
    /// <summary>
    /// Wires the BootloadModel to an IBootloadView the way the connection screen is wired, plus the
    /// bootload request.
    /// </summary>
    internal class BootloadPresenter
    {
        private BootloadModel model;
        private IBootloadView view;

        public BootloadPresenter(BootloadModel model, IBootloadView view)
        {
            this.model = model;
            this.view = view;

            // The model raises this from Refresh, which Connect calls and the module manager calls
            // before showing the screen, so those paths update the screen through
            // OnRefreshRequested.
            this.model.RefreshRequested += this.OnRefreshRequested;

            this.view.RefreshRequested += this.OnRefreshRequested;
            this.view.CloseRequested += this.view_CloseRequested;
            this.view.DisconnectionRequested += this.view_DisconnectionRequested;
            this.view.ConnectionRequested += this.view_ConnectionRequested;
            this.view.BootloadRequested += this.view_BootloadRequested;

            this.view.Populate(this.model.Ports);
            // The names are those for whatever port kind the view has selected at this moment.
            this.view.Populate(this.model.PortNames(this.view.SelectedPort));
            this.view.RemoveEcho = this.model.RemoveEcho;
        }

        private void view_DisconnectionRequested(object sender, EventArgs e)
        {
            // Disconnect raises no refresh of its own, so RefreshPorts here is what turns the
            // screen back to its disconnected state.
            this.model.Disconnect();
            this.RefreshPorts();
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            // Disconnects first, so the calibration module can open the port afterwards.
            this.model.Disconnect();
            this.model.Close();
        }

        private void view_ConnectionRequested(object sender, EventArgs e)
        {
            // When no name is chosen, nothing is copied into the model and no connection is tried.
            if (this.ViewValidation())
            {
                this.model.SelectedPort = this.view.SelectedPort;
                this.model.SelectedPortName = this.view.SelectedPortName;
                this.model.RemoveEcho = this.view.RemoveEcho;

                // Connect refreshes the screen itself, and a port that fails to open is reported
                // through the model's ErrorOccurred.
                this.model.Connect();
            }
        }

        /// <summary>
        /// The view passes the path as typed, so a path that names no file is refused here.
        /// </summary>
        private void view_BootloadRequested(object sender, FilePathEventArgs e)
        {
            // File.Exists also gives false for an empty path.
            if (!File.Exists(e.FilePath))
            {
                this.view.DisplayErrorMessage(Translate.UI_FileDoesNotExistWarning);
            }
            else if (this.model.Bootload(e.FilePath))
            {
                this.view.DisplayInformationMessage(Translate.Main_ActionSuccessfull);
            }
            else
            {
                // False covers both a description that could not be read from the file and a
                // failed bootloader step, each of which is also raised as a model error.
                this.view.DisplayErrorMessage(Translate.Bootload_BootloadFailed);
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
            if (this.view.SelectedPortName == null)
            {
                this.view.SetPortNameError(Translate.UI_EmptyFieldError);
            }

            // Only null is refused, so an empty name passes.
            return this.view.SelectedPortName != null;
        }
    }
}
