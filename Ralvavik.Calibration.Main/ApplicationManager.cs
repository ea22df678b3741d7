/*
 * Routes navigation between four model-view pairs (connection, main sensor list, conflict
 * resolution and real-time), all built on one shared SensorManager. Each pair is built through the
 * factories together with a presenter, and only the model and view are kept. Model events are
 * handled here. Some switch the displayed view by raising SetContentViewRequested with the target
 * view. Others are forwarded upward unchanged as DetailSensorRequested, CalibrationRequested,
 * ErrorOccurred or CloseRequested, and the owner must subscribe before calling DisplayDefaultView,
 * since a view request with no listener is dropped.
 */
using Ralvavik.Calibration.Main.Properties;
using Ralvavik.Common;
using Ralvavik.Sensors;
using System;
using System.Windows.Forms;

namespace Ralvavik.Calibration.Main
{
    class ApplicationManager : ISubModuleManager, IDisposable
    {
        #region Attributes
        /// <summary>
        /// The four triads are assigned once in the constructor and never replaced, so handlers
        /// attached in SubscribeEvents stay attached to the same models until Dispose removes them.
        /// </summary>
        private Triad<IMainModel, IMainView> mainTriad;
        private Triad<IConnectionModel, IConnectionView> connectionTriad;
        private Triad<IConflictModel, IConflictView> conflictTriad;
        private Triad<IRealTimeModel, IRealTimeView> realTimeTriad;

        /// <summary>
        /// Set by Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        private bool disposed;
        #endregion

        #region Events
        /// <summary>
        /// Carries the view the host should display; raised only through OnSetContentView.
        /// </summary>
        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;
        public event EventHandler<SensorEventArgs> DetailSensorRequested;
        /// <summary>
        /// Raised with the main model's selected sensors when that model asks for a calibration.
        /// </summary>
        public event EventHandler<SensorListEventArgs> CalibrationRequested;
        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;
        public event EventHandler CloseRequested;
        #endregion

        #region Constructor

        public ApplicationManager(SensorManager sensorManager)
        {
            // All four triads must exist before SubscribeEvents, which dereferences each Model;
            // calling it earlier would throw NullReferenceException. Building the connection triad
            // also reads the echo flag from the registry.
            this.mainTriad = this.CreateMainTriad(sensorManager);
            this.connectionTriad = this.CreateConnectionTriad(sensorManager);
            this.conflictTriad = this.CreateConflictTriad(sensorManager);
            this.realTimeTriad = this.CreateRealTimeTriad(sensorManager);
            this.SubscribeEvents();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Choose the view to display upon opening
        /// </summary>
        public void DisplayDefaultView()
        {
            // When connected, the sensor list is refreshed and shown; otherwise the connection
            // screen is refreshed and shown. In both branches the refresh runs before the view
            // request is raised.
            if (connectionTriad.Model.IsConnected)
            {
                mainTriad.Model.Refresh();
                OnSetContentView(mainTriad.View);
            }
            else
            {
                connectionTriad.Model.Refresh();
                OnSetContentView(connectionTriad.View);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Every handler attached here has a matching removal in UnsubscribeEvents; a handler added
        /// without one would leave the model holding a reference to this manager after Dispose.
        /// </summary>
        private void SubscribeEvents()
        {
            this.mainTriad.Model.CloseRequested += new EventHandler(mainModel_CloseRequested);
            this.mainTriad.Model.DetailSensorRequested += new EventHandler<SensorEventArgs>(mainModel_DetailSensorRequested);
            this.mainTriad.Model.ResolveConflictRequested += new EventHandler(mainModel_ResolveConflictRequested);
            this.mainTriad.Model.RealTimeRequested += new EventHandler(mainTriadModel_RealTimeRequested);
            this.mainTriad.Model.CalibrationRequested += new EventHandler(mainTriadModel_CalibrationRequested);
            // Main and real-time errors share one handler that re-raises them with this manager as
            // sender.
            this.mainTriad.Model.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
            this.connectionTriad.Model.ConnectionRequested += new EventHandler(connectionModel_ConnectionRequested);
            this.connectionTriad.Model.NextRequested += new EventHandler(connectionModel_NextRequested);
            this.connectionTriad.Model.CloseRequested += new EventHandler(connectionModel_CloseRequested);
            this.conflictTriad.Model.CloseRequested += new EventHandler(conflictModel_CloseRequested);
            this.realTimeTriad.Model.CloseRequested += new EventHandler(realTimeTriad_CloseRequested);
            this.realTimeTriad.Model.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
        }

        /// <summary>
        /// Removal works with fresh delegate instances because delegates compare equal when they
        /// point to the same method on the same object.
        /// </summary>
        private void UnsubscribeEvents()
        {
            this.mainTriad.Model.CloseRequested -= new EventHandler(mainModel_CloseRequested);
            this.mainTriad.Model.DetailSensorRequested -= new EventHandler<SensorEventArgs>(mainModel_DetailSensorRequested);
            this.mainTriad.Model.ResolveConflictRequested -= new EventHandler(mainModel_ResolveConflictRequested);
            this.mainTriad.Model.RealTimeRequested -= new EventHandler(mainTriadModel_RealTimeRequested);
            this.mainTriad.Model.CalibrationRequested -= new EventHandler(mainTriadModel_CalibrationRequested);
            this.mainTriad.Model.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
            this.connectionTriad.Model.ConnectionRequested -= new EventHandler(connectionModel_ConnectionRequested);
            this.connectionTriad.Model.NextRequested -= new EventHandler(connectionModel_NextRequested);
            this.connectionTriad.Model.CloseRequested -= new EventHandler(connectionModel_CloseRequested);
            this.conflictTriad.Model.CloseRequested -= new EventHandler(conflictModel_CloseRequested);
            this.realTimeTriad.Model.CloseRequested -= new EventHandler(realTimeTriad_CloseRequested);
            this.realTimeTriad.Model.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
        }

        private Triad<IRealTimeModel, IRealTimeView> CreateRealTimeTriad(SensorManager sensorManager)
        {
            IRealTimeModel model = FactoryProvider.ModelFactory.CreateRealTimeModel(sensorManager);
            IRealTimeView view = FactoryProvider.ViewFactory.CreateRealTimeView();
            // The presenter is constructed with the model and view but not stored; only the model
            // and view go into the triad.
            var presenter = new RealTimePresenter(model, view);

            return new Triad<IRealTimeModel, IRealTimeView>(model, view);
        }

        private Triad<IConflictModel, IConflictView> CreateConflictTriad(SensorManager sensorManager)
        {
            IConflictModel model = FactoryProvider.ModelFactory.CreateConflictModel(sensorManager);
            IConflictView view = FactoryProvider.ViewFactory.CreateConflictView();
            var presenter = new ConflictPresenter(model, view);

            return new Triad<IConflictModel, IConflictView>(model, view);
        }

        private Triad<IMainModel, IMainView> CreateMainTriad(SensorManager sensorManager)
        {
            IMainModel model = FactoryProvider.ModelFactory.CreateMainModel(sensorManager);
            IMainView view = FactoryProvider.ViewFactory.CreateMainView();
            var presenter = new MainPresenter(model, view);

            return new Triad<IMainModel, IMainView>(model, view);
        }

        private Triad<IConnectionModel, IConnectionView> CreateConnectionTriad(SensorManager sensorManager)
        {
            var model = FactoryProvider.ModelFactory.CreateConnectionModel(sensorManager);
            var view = FactoryProvider.ViewFactory.CreateConnectionView();
            var presenter = new ConnectionPresenter(model, view);

            // The flag is stored as text by connectionModel_ConnectionRequested. For example,
            // true.ToString() stores "True", which bool.Parse reads back as true. A stored value
            // that is not a boolean string makes bool.Parse throw FormatException out of the
            // constructor.
            string echoSetting = ApplicationRegistry.Read(Settings.Default.RemoveEchoFlag);
            if (echoSetting != string.Empty)
            {
                model.RemoveEcho = bool.Parse(echoSetting);
            }
            else //no such value in the registry so initialize the value
            {
                model.RemoveEcho = true;
            }

            return new Triad<IConnectionModel, IConnectionView>(model, view);
        }


        /// <summary>
        /// Unlike ConnectionRequested, this skips Initialise and shows the main view with whatever
        /// state its model already holds.
        /// </summary>
        private void connectionModel_NextRequested(object sender, EventArgs e)
        {
            OnSetContentView(mainTriad.View);
        }

        private void connectionModel_ConnectionRequested(object sender, EventArgs e)
        {
            // The echo choice is saved before Initialise runs, so the next CreateConnectionTriad
            // starts from it even if Initialise throws.
            ApplicationRegistry.Write(Settings.Default.RemoveEchoFlag, connectionTriad.Model.RemoveEcho.ToString());
            this.mainTriad.Model.Initialise();
            OnSetContentView(mainTriad.View);
        }

        private void connectionModel_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only the main model is subscribed to this event, so the cast of sender to IMainModel
        /// holds. The conflict model receives the sensors and conflicts before its view is
        /// requested.
        /// </summary>
        private void mainModel_ResolveConflictRequested(object sender, EventArgs e)
        {
            conflictTriad.Model.Initialise(((IMainModel)sender).Sensors, ((IMainModel)sender).Conflicts);
            OnSetContentView(conflictTriad.View);
        }

        private void mainModel_DetailSensorRequested(object sender, SensorEventArgs e)
        {
            if (DetailSensorRequested != null)
            {
                DetailSensorRequested(this, e);
            }
        }

        /// <summary>
        /// Initialise receives the main model's selected sensors; when it returns false, no view
        /// request is raised and the current view stays.
        /// </summary>
        private void mainTriadModel_RealTimeRequested(object sender, EventArgs e)
        {
            bool initializeSuccessfull = this.realTimeTriad.Model.Initialise(this.mainTriad.Model.SelectedSensors);
            if (initializeSuccessfull)
            {
                OnSetContentView(this.realTimeTriad.View);
            }
        }

        /// <summary>
        /// This forwards the selection instead of switching views; ApplicationModule reacts by
        /// initialising its calibration manager.
        /// </summary>
        private void mainTriadModel_CalibrationRequested(object sender, EventArgs e)
        {
            if (CalibrationRequested != null)
            {
                CalibrationRequested(this, new SensorListEventArgs(((IMainModel)sender).SelectedSensors));
            }
        }

        /// <summary>
        /// Closing the sensor list returns to a refreshed connection screen, not to the host.
        /// </summary>
        private void mainModel_CloseRequested(object sender, EventArgs e)
        {
            connectionTriad.Model.Refresh();
            OnSetContentView(connectionTriad.View);
        }

        private void model_ErrorOccurred(object sender, Common.ErrorEventArgs e)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, e);
            }
        }

        /// <summary>
        /// The main model is re-initialised and its view requested, and only then does Scan run, so
        /// the main view is already set when scanning begins.
        /// </summary>
        private void conflictModel_CloseRequested(object sender, EventArgs e)
        {
            mainTriad.Model.Initialise();
            OnSetContentView(mainTriad.View);
            mainTriad.Model.Scan();
        }

        /// <summary>
        /// Goes back through DisplayDefaultView, so the view shown depends on the connection state
        /// at the moment of closing.
        /// </summary>
        private void realTimeTriad_CloseRequested(object sender, EventArgs e)
        {
            this.DisplayDefaultView();
        }

        /// <summary>
        /// With no subscriber, the request is silently dropped.
        /// </summary>
        private void OnSetContentView(IView view)
        {
            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, new ContentViewEventArgs(view));
            }
        }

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
        /// Only the managed path detaches handlers and disposes the real-time model; a call with
        /// disposing false just marks the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.UnsubscribeEvents();
                    this.realTimeTriad.Model.Dispose();
                }
                disposed = true;
            }
        }

        #endregion
    }
}
