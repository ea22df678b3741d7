namespace Ralvavik.Calibration.Main
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The main presenter, linking the model and the view
    /// </summary>
    internal class MainPresenter
    {
        #region Private Fields

        /// <summary>
        /// Assigned once in the constructor; the presenter subscribes to its events and never
        /// unsubscribes, so the model keeps this presenter alive for as long as the model lives.
        /// </summary>
        private IMainModel model;

        /// <summary>
        /// Assigned once in the constructor; every view event is routed to a model call through the
        /// handlers wired there.
        /// </summary>
        private IMainView view;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MainPresenter"/> class.
        /// </summary>
        /// <param name="model">The model</param>
        /// <param name="view">The view</param>
        public MainPresenter(IMainModel model, IMainView view)
        {
            // Both fields must be set before any subscription below, because a handler may run as
            // soon as its event is wired.
            this.model = model;
            this.view = view;

            //handling events fired from the model
            this.model.SensorDetectedEvent += new EventHandler<SensorEventArgs>(this.model_SensorDetectedEvent);
            // Each conflicting address reported by the model becomes one conflict entry in the
            // view.
            this.model.ConflictDetectedEvent += new EventHandler<AddressEventArgs>(this.model_ConflictDetectedEvent);
            this.model.InitialiseRequested += new EventHandler(this.model_InitialiseRequested);
            this.model.RefreshRequested += new EventHandler(this.model_RefreshRequested);
            this.model.AddSensorDetailEvent += new EventHandler<ConfigDescEventArgs>(this.model_AddSensorDetailEvent);

            //handling events fired from the view
            this.view.CloseRequested += new EventHandler(this.view_CloseRequested);
            this.view.ScanRequested += new EventHandler(this.view_ScanRequested);
            this.view.SensorDetailRequested += new EventHandler<SerialNumberEventArgs>(this.view_SensorDetailRequested);
            this.view.ConfigRequested += new EventHandler(this.view_ConfigRequested);
            this.view.ConfigLoadRequested += new EventHandler(this.view_ConfigLoadRequested);
            this.view.ResolveConflictRequested += new EventHandler(this.view_ResolveConflictRequested);
            this.view.RealTimeRequested += new EventHandler(this.view_RealTimeRequested);
            this.view.CalibrationRequested += new EventHandler(this.view_CalibrationRequested);
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Clears the view.
        /// </summary>
        private void ClearView()
        {
            // The model lists are emptied together with the view so that a later scan or conflict
            // resolution does not show entries left over from the previous bus state.
            this.model.Sensors.Clear();
            this.model.Conflicts.Clear();
            this.view.Clear();
        }
        #region Handling model events

        /// <summary>
        /// Handles the RefreshRequested event of the model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">An <see cref="EventArgs"/> instance containing the event data.</param>
        private void model_RefreshRequested(object sender, EventArgs e)
        {
            // Serial numbers are gathered first because Config takes serial numbers, not sensor
            // objects.
            List<string> tmp = new List<string>();
            foreach (Sensor s in this.model.SelectedSensors)
            {
                tmp.Add(s.SerialNumber);
            }

            // Config runs before the view loop so that the addresses and change flags shown
            // afterwards are the values left by the configuration.
            this.model.Config(tmp);

            foreach (Sensor s in this.model.Sensors)
            {
                this.view.UpdateAddress(s.SerialNumber, s.Address);
                this.view.UpdateStatut(s.SerialNumber, s.HasChanged);

                // The check box reflects membership in the model's selection, so a sensor that
                // left the selection during Config is shown unchecked.
                this.view.UpdateCheckBox(s.SerialNumber, this.model.SelectedSensors.Contains(s));
            }
        }

        /// <summary>
        /// Handles the ConflictDetectedEvent event of the model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AddressEventArgs"/> instance containing the event data.</param>
        private void model_ConflictDetectedEvent(object sender, AddressEventArgs e)
        {
            this.view.AddConflict(e.Address);
        }

        /// <summary>
        /// Handles the SensorDetectedEvent event of the model.
        /// </summary>
        private void model_SensorDetectedEvent(object sender, SensorEventArgs e)
        {
            // The description comes from the sensor library by the sensor's string id, so each
            // detected sensor costs one configuration load.
            string description = Ralvavik.Sensors.SensorLibrary.LoadSensorConfiguration(e.Sensor.StringId).Description;
            this.view.AddSensor(e.Sensor.SerialNumber, description, e.Sensor.Address, e.Sensor.HasChanged);
        }

        /// <summary>
        /// Forwards a detail description produced by DetailSensor to the view; the text is passed
        /// through as it arrives.
        /// </summary>
        private void model_AddSensorDetailEvent(object sender, ConfigDescEventArgs e)
        {
            this.view.AddSensorDetail(e.Decription);
        }

        /// <summary>
        /// Handles the InitialiseRequested event of the model.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void model_InitialiseRequested(object sender, EventArgs e)
        {
            // The model asks for a reset, and both its lists and the view are emptied.
            this.ClearView();
        }

        /// <summary>
        /// Views the config requested.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void view_ConfigRequested(object sender, EventArgs e)
        {
            // Only the sensors selected in the view are configured; the view supplies their serial
            // numbers.
            this.model.Config(this.view.SelectedSensors);
        }

        /// <summary>
        /// Views the config load requested.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void view_ConfigLoadRequested(object sender, EventArgs e)
        {
            // After loading, the status of every known sensor is refreshed, not only the selected
            // ones, since the load may change HasChanged on any of them.
            this.model.LoadConfig(this.view.SelectedSensors);
            foreach (Sensor s in this.model.Sensors)
            {
                this.view.UpdateStatut(s.SerialNumber, s.HasChanged);
            }
        }

        /// <summary>
        /// Clears before scanning so the detection events raised during the scan fill an empty
        /// view.
        /// </summary>
        private void view_ScanRequested(object sender, EventArgs e)
        {
            this.ClearView();
            this.model.Scan();
        }

        /// <summary>
        /// Views the resolve conflict requested.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void view_ResolveConflictRequested(object sender, EventArgs e)
        {
            // Clears first because resolving conflicts rebuilds the sensor and conflict lists
            // through model events.
            this.ClearView();
            this.model.ResolveConflict();
        }

        /// <summary>
        /// Closing is delegated entirely to the model.
        /// </summary>
        private void view_CloseRequested(object sender, EventArgs e)
        {
            this.model.Close();
        }

        private void view_SensorDetailRequested(object sender, SerialNumberEventArgs e)
        {
            // FirstOrDefault yields null when no sensor has the requested serial number, and that
            // null is passed to DetailSensor unchanged.
            this.model.DetailSensor(this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).FirstOrDefault());
        }

        /// <summary>
        /// Starts acquiring real time data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void view_RealTimeRequested(object sender, EventArgs e)
        {
            // Real-time acquisition covers the sensors selected in the view at the moment of the
            // request.
            this.model.RealTime(this.view.SelectedSensors);
        }

        /// <summary>
        /// Views the calibration requested.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void view_CalibrationRequested(object sender, EventArgs e)
        {
            // Calibration covers the sensors selected in the view at the moment of the request.
            this.model.Calibrate(this.view.SelectedSensors);
        }
        #endregion handling view events
        #endregion Private Methods
    }

    /// <summary>
    /// The factory to create model instances
    /// </summary>
    internal class ModelFactory : IModelFactory
    {
        #region Interface implementation

        /// <summary>
        /// Creates the application model.
        /// </summary>
        /// <returns></returns>
        public IApplicationModel CreateApplicationModel()
        {
            // The application model takes no sensor manager, unlike the other models built here.
            return new ApplicationModel();
        }

        /// <summary>
        /// Creates the main model.
        /// </summary>
        /// <param name="sensorManager">The sensor manager.</param>
        /// <returns></returns>
        public IMainModel CreateMainModel(SensorManager sensorManager)
        {
            return new MainModel(sensorManager);
        }

        /// <summary>
        /// Creates the connection model.
        /// </summary>
        /// <param name="sensorManager">The sensor manager.</param>
        /// <returns></returns>
        public IConnectionModel CreateConnectionModel(SensorManager sensorManager)
        {
            return new ConnectionModel(sensorManager);
        }

        /// <summary>
        /// Creates the sensor model.
        /// </summary>
        /// <param name="sensorManager">The sensor manager.</param>
        /// <returns></returns>
        public ISensorModel CreateSensorModel(SensorManager sensorManager)
        {
            return new SensorModel(sensorManager);
        }

        /// <summary>
        /// Creates the user settings model.
        /// </summary>
        /// <param name="sensorManager">The sensor manager.</param>
        /// <returns></returns>
        public IUserSettingsModel CreateUserSettingsModel(SensorManager sensorManager)
        {
            return new UserSettingsModel(sensorManager);
        }

        /// <summary>
        /// Each Create method returns a new instance around the given sensor manager, so models
        /// built with the same manager share its state.
        /// </summary>
        public IParameterModel CreateParameterModel(SensorManager sensorManager)
        {
            return new ParameterModel(sensorManager);
        }

        public ILogModel CreateLogModel(SensorManager sensorManager)
        {
            return new LogModel(sensorManager);
        }

        public IConflictModel CreateConflictModel(SensorManager sensorManager)
        {
            return new ConflictModel(sensorManager);
        }

        public IParameterSelectionModel CreateParameterSelectionModel(SensorManager sensorManager)
        {
            return new ParameterSelectionModel(sensorManager);
        }

        public IRealTimeModel CreateRealTimeModel(SensorManager sensorManager)
        {
            return new RealTimeModel(sensorManager);
        }

        public IStepModel CreateStepModel(SensorManager sensorManager)
        {
            return new StepModel(sensorManager);
        }

        public ISummaryModel CreateSummaryModel(SensorManager sensorManager)
        {
            return new SummaryModel(sensorManager);
        }

        /// <summary>
        /// Creates the module selection model.
        /// </summary>
        /// <param name="moduleManagerNames">The loaded module managers.</param>
        /// <returns></returns>
        public IModuleSelectionModel CreateModuleSelectionModel(IEnumerable<IModuleManager> moduleManagerNames)
        {
            // The model receives the loaded managers themselves despite the parameter name.
            return new ModuleSelectionModel(moduleManagerNames);
        }

        #endregion Interface implementation
    }
}
