/*
 * Connects a conflict model to its view and holds no state beyond those two references. The
 * constructor fills the view with the model's serial number list, then subscribes to four model
 * events and three view events. Detect, close and change-address requests from the view are passed
 * to the model, while detected sensors, readdressed sensors and conflicts from the model are added
 * to the view. A detected conflict is first shown, then resolved by the model, and an error
 * message appears only if resolution fails.
 */
namespace Ralvavik.Calibration.Main
{
    #region
    using System;
    using System.Linq;

    using Ralvavik.Resources;
    using Ralvavik.Sensors;
    #endregion

    /// <summary>
    /// Represents the <c>ConflictPresenter</c>
    /// </summary>
    internal class ConflictPresenter
    {
        #region Private Members
        private IConflictModel model;

        private IConflictView view;
        #endregion

        #region C'Tors
        public ConflictPresenter(IConflictModel model, IConflictView view)
        {
            this.model = model;
            this.view = view;

            // The list is populated before the handlers are attached, so the view already shows
            // the serial numbers when the first handled model event arrives.
            this.view.Populate(this.model.SerialNumberList);

            this.model.ConflictDetectedEvent += this.model_ConflictDetectedEvent;
            this.model.InitialiseResolutionRequested += this.model_InitialiseResolutionRequested;
            this.model.SensorDetectedEvent += this.model_SensorDetectedEvent;
            this.model.SensorReaddressedEvent += this.model_SensorReaddressedEvent;

            this.view.CloseRequested += this.view_CloseRequested;
            this.view.DetectRequested += this.view_DetectRequested;
            this.view.ChangeAddressRequested += this.view_ChangeAddressRequested;
        }
        #endregion

        #region Events Handlers
        private void model_SensorReaddressedEvent(object sender, SensorEventArgs e)
        {
            // get the description from the id
            string description = SensorLibrary.LoadSensorConfiguration(e.Sensor.StringId).Description;
            this.view.AddReaddressedSensor(e.Sensor.SerialNumber, description, e.Sensor.Address);
        }

        private void model_SensorDetectedEvent(object sender, SensorEventArgs e)
        {
            // get the description from the id
            string description = SensorLibrary.LoadSensorConfiguration(e.Sensor.StringId).Description;
            this.view.AddSensor(e.Sensor.SerialNumber, description, e.Sensor.Address);
        }

        private void model_InitialiseResolutionRequested(object sender, EventArgs e)
        {
            this.view.Initialise();
        }

        private void model_ConflictDetectedEvent(object sender, AddressEventArgs e)
        {
            this.view.AddConflict(e.Address);
            // Resolution runs inside the event handler, after the conflict address is already
            // shown in the view.
            var resolved = this.model.Resolve(e.Address);

            if (!resolved)
            {
                this.view.WriteErrorMessage(Translate.Main_ConflictResolutionFailed);
            }
        }

        private void view_DetectRequested(object sender, EventArgs e)
        {
            this.model.Detect();
        }
        
        private void view_CloseRequested(object sender, EventArgs e)
        {
            this.model.Close();
        }

        private void view_ChangeAddressRequested(object sender, ChangeAddressEventArgs e)
        {
            var changed = this.model.ChangeAddress(e.SerialNumber, e.Address);

            // Only success gets feedback here; a failed address change shows no message, unlike a
            // failed conflict resolution.
            if (changed)
            {
                this.view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }
        #endregion
    }
}
