/*
 * Acts as the built-in module: it owns one SensorManager and three managers that share it,
 * handling navigation, sensor configuration and calibration. When the navigation manager asks for
 * sensor detail or calibration, the matching manager is started. When either of those managers
 * closes, control returns to the navigation manager's default view. View requests and errors from
 * all managers pass up through this module's own events, and a close from the navigation manager
 * becomes this module's CloseRequested.
 */
using System;
using System.Drawing;
using Ralvavik.Calibration.Main.Properties;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    class ApplicationModule : IModuleManager, ISubModuleManager, IDisposable
    {
        #region Attributes

        private bool disposed;
        private SensorManager sensorManager;
        private ApplicationManager applicationManager;
        private CalibrationManager calibrationManager;
        private SensorConfigurationManager sensorConfigurationManager;
        #endregion

        #region Constructors

        /// <summary>
        /// The sensor manager is created first because each other manager receives it. Subscription
        /// comes before DisplayDefaultView so the first view request from ApplicationManager
        /// reaches OnSetContentView. Outside subscribers to this module can attach only after
        /// construction returns.
        /// </summary>
        public ApplicationModule()
        {
            this.sensorManager = new SensorManager();
            this.applicationManager = new ApplicationManager(this.sensorManager);
            this.sensorConfigurationManager = new SensorConfigurationManager(this.sensorManager);
            this.calibrationManager = new CalibrationManager(this.sensorManager);

            this.SubscribeEvents();
            this.applicationManager.DisplayDefaultView();
        }

        #endregion

        #region Events

        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;

        public event EventHandler CloseRequested;

        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;

        #endregion

        #region Public Methods

        public string ModuleName
        {
            get { return Translate.UI_ApplicationName; }
        }

        public Icon Icon
        {
            get { return Properties.Resources.ralvavik; }
        }

        /// <summary>
        /// Choose the view to display upon opening
        /// </summary>
        public void DisplayDefaultView()
        {
            this.applicationManager.DisplayDefaultView();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// View requests and errors from every manager go to shared handlers; only the navigation
        /// manager has its own handlers for detail, calibration and close.
        /// </summary>
        private void SubscribeEvents()
        {
            // Sensor manager errors use the same forwarding handler as the managers' errors.
            sensorManager.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);

            applicationManager.SetContentViewRequested += new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            applicationManager.DetailSensorRequested += new EventHandler<SensorEventArgs>(applicationManager_DetailSensorRequested);
            applicationManager.CalibrationRequested += new EventHandler<SensorListEventArgs>(applicationManager_CalibrationRequested);
            applicationManager.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);
            applicationManager.CloseRequested += new EventHandler(applicationManager_CloseRequested);

            sensorConfigurationManager.SetContentViewRequested += new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            sensorConfigurationManager.CloseRequested += new EventHandler(manager_CloseRequested);
            sensorConfigurationManager.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);

            calibrationManager.SetContentViewRequested += new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            calibrationManager.CloseRequested += new EventHandler(manager_CloseRequested);
            calibrationManager.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);
        }

        private void UnsubscribeEvents()
        {
            sensorManager.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);

            applicationManager.SetContentViewRequested -= new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            applicationManager.DetailSensorRequested -= new EventHandler<SensorEventArgs>(applicationManager_DetailSensorRequested);
            applicationManager.CalibrationRequested -= new EventHandler<SensorListEventArgs>(applicationManager_CalibrationRequested);
            applicationManager.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);
            applicationManager.CloseRequested -= new EventHandler(applicationManager_CloseRequested);

            sensorConfigurationManager.SetContentViewRequested -= new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            sensorConfigurationManager.CloseRequested -= new EventHandler(manager_CloseRequested);
            sensorConfigurationManager.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);

            calibrationManager.SetContentViewRequested -= new EventHandler<ContentViewEventArgs>(manager_SetContentViewRequested);
            calibrationManager.CloseRequested -= new EventHandler(manager_CloseRequested);
            calibrationManager.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(manager_ErrorOccurred);
        }

        #region Error management

        /// <summary>
        /// The id is cast back to int for ErrorEventArgs, so the value forwarded equals the one
        /// received.
        /// </summary>
        private void OnError(string message, Severity severity, eventID IDmessage)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, new Common.ErrorEventArgs(message, severity, (int)IDmessage));
            }
        }

        private void OnSetContentView(ContentViewEventArgs e)
        {
            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, e);
            }
        }

        /// <summary>
        /// Converts the incoming int id to eventID for the typed overload, which converts it back
        /// without changing the number.
        /// </summary>
        private void OnError(Common.ErrorEventArgs e)
        {
            OnError(e.Message, e.Severity, (eventID)e.IDMessage);
        }

        private void manager_SetContentViewRequested(object sender, ContentViewEventArgs e)
        {
            OnSetContentView(e);
        }

        private void manager_ErrorOccurred(object sender, Common.ErrorEventArgs e)
        {
            OnError(e);
        }

        /// <summary>
        /// Only starts the configuration manager for that one sensor; this module does not switch
        /// views itself here.
        /// </summary>
        private void applicationManager_DetailSensorRequested(object sender, SensorEventArgs e)
        {
            sensorConfigurationManager.Initialise(e.Sensor);
        }

        /// <summary>
        /// The whole selected sensor list is handed to the calibration manager.
        /// </summary>
        private void applicationManager_CalibrationRequested(object sender, SensorListEventArgs e)
        {
            calibrationManager.Initialise(e.Sensors);
        }

        /// <summary>
        /// A close from the navigation manager leaves the module; ApplicationModel then chooses
        /// between returning to module selection and exiting.
        /// </summary>
        private void applicationManager_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// When configuration or calibration closes, control goes back to the navigation manager's
        /// default view, which is the main or connection view depending on the connection state.
        /// </summary>
        private void manager_CloseRequested(object sender, EventArgs e)
        {
            applicationManager.DisplayDefaultView();
        }

        #endregion

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handlers are removed first, then the three managers are disposed, and the sensor manager
        /// goes last after the managers built on it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.UnsubscribeEvents();
                    calibrationManager.Dispose();
                    applicationManager.Dispose();
                    sensorConfigurationManager.Dispose();
                    sensorManager.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
}
