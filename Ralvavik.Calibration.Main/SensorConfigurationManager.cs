/*
 * Coordinates four model-view pairs (sensor, parameter, log and user settings) used to edit one
 * sensor's configuration, and switches the visible view by raising SetContentViewRequested. The
 * constructor builds each pair with its presenter and then subscribes to the models' events;
 * Initialise must then be called with a sensor to load the sensor model and show its view.
 * Navigation goes from sensor to parameter to log, with user settings reached from the sensor
 * view, and each close event steps back one level. Model errors and exceptions from opening a
 * detail view are re-raised through ErrorOccurred, and Dispose detaches every handler.
 */
using Ralvavik.Common;
using System;
using System.Linq;

namespace Ralvavik.Calibration.Main
{

    internal class SensorConfigurationManager : ISubModuleManager, IDisposable
    {
        /// <summary>
        /// Each triad holds only a model and its view; the presenter built alongside it is not kept
        /// in any field here.
        /// </summary>
        private Triad<IParameterModel, IParameterView> parameterTriad;
        private Triad<ISensorModel, ISensorView> sensorTriad;
        private Triad<IUserSettingsModel, IUserSettingsView> userSettingsTriad;
        private Triad<ILogModel, ILogView> logTriad;
        /// <summary>
        /// Set by Dispose(bool) so a second Dispose call does nothing.
        /// </summary>
        private bool disposed;

        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;
        public event EventHandler CloseRequested;
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        #region ctor

        public SensorConfigurationManager(SensorManager sensorManager)
        {
            // All four triads must exist before SubscribeEvents runs, because it dereferences each
            // Model.
            sensorTriad = CreateSensorTriad(sensorManager);
            userSettingsTriad = CreateUserSettingsTriad(sensorManager);
            parameterTriad = CreateParameterTriad(sensorManager);
            logTriad = CreateLogTriad(sensorManager);
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            // Sensor
            sensorTriad.Model.CloseRequested += sensorModel_CloseRequested;
            // A parameter request from the sensor view opens the parameter view, and a settings
            // request opens the user settings view.
            sensorTriad.Model.DetailParameterRequested += sensorModel_DetailParameterRequested;
            sensorTriad.Model.UserSettingsRequested += sensorModel_UserSettingsRequested;
            // All four models share one error handler, so ErrorOccurred subscribers see this
            // manager as sender rather than the model that failed.
            sensorTriad.Model.ErrorOccurred += model_ErrorOccurred;

            // Parameter
            parameterTriad.Model.CloseRequested += parameterModel_CloseRequested;
            parameterTriad.Model.DetailCalibrationRequested += parameterModel_DetailCalibrationRequested;
            parameterTriad.Model.ErrorOccurred += model_ErrorOccurred;

            // Log
            logTriad.Model.CloseRequested += logModel_CloseRequested;
            logTriad.Model.CloseAndRefreshRequested += logModel_CloseAndRefreshRequested;
            logTriad.Model.CloseAndLoadRequested += logModel_CloseAndLoadRequested;
            logTriad.Model.ErrorOccurred += model_ErrorOccurred;

            // User Settings
            userSettingsTriad.Model.CloseRequested += userSettingsModel_CloseRequested;
            userSettingsTriad.Model.ErrorOccurred += model_ErrorOccurred;
        }

        /// <summary>
        /// This must remove exactly the handlers that SubscribeEvents added; a handler left
        /// attached would keep this manager referenced by its model after disposal.
        /// </summary>
        private void UnsubscribeEvents()
        {
            // Sensor
            sensorTriad.Model.CloseRequested -= sensorModel_CloseRequested;
            sensorTriad.Model.DetailParameterRequested -= sensorModel_DetailParameterRequested;
            sensorTriad.Model.UserSettingsRequested -= sensorModel_UserSettingsRequested;
            sensorTriad.Model.ErrorOccurred -= model_ErrorOccurred;

            // Parameter
            parameterTriad.Model.CloseRequested -= parameterModel_CloseRequested;
            parameterTriad.Model.DetailCalibrationRequested -= parameterModel_DetailCalibrationRequested;
            parameterTriad.Model.ErrorOccurred -= model_ErrorOccurred;

            // Log
            logTriad.Model.CloseRequested -= logModel_CloseRequested;
            logTriad.Model.CloseAndRefreshRequested -= logModel_CloseAndRefreshRequested;
            logTriad.Model.CloseAndLoadRequested -= logModel_CloseAndLoadRequested;
            logTriad.Model.ErrorOccurred -= model_ErrorOccurred;

            // User Settings
            userSettingsTriad.Model.CloseRequested -= userSettingsModel_CloseRequested;
            userSettingsTriad.Model.ErrorOccurred -= model_ErrorOccurred;
        }

        #endregion

        #region Initialise

        public void Initialise(Sensor sensor)
        {
            // When Edit returns false, no view change is requested and the host keeps showing
            // whatever it had.
            bool initialised = sensorTriad.Model.Edit(sensor);
            if (initialised)
            {
                DisplayDefaultView();
            }
        }

        #endregion

        /// <summary>
        /// Shows the sensor view without reloading its model, so it displays whatever state the
        /// sensor model currently holds.
        /// </summary>
        public void DisplayDefaultView()
        {
            OnSetContentView(sensorTriad.View);
        }

        #region Triad factories

        private Triad<ILogModel, ILogView> CreateLogTriad(SensorManager sensorManager)
        {
            ILogModel logModel = FactoryProvider.ModelFactory.CreateLogModel(sensorManager);
            ILogView logView = FactoryProvider.ViewFactory.CreateLogView();
            // The presenter is created here and not stored; the triad keeps only the model and
            // view.
            new LogPresenter(logModel, logView);
            return new Triad<ILogModel, ILogView>(logModel, logView);
        }

        private Triad<ISensorModel, ISensorView> CreateSensorTriad(SensorManager sensorManager)
        {
            ISensorModel sensorModel = FactoryProvider.ModelFactory.CreateSensorModel(sensorManager);
            ISensorView sensorView = FactoryProvider.ViewFactory.CreateSensorView();
            new SensorPresenter(sensorModel, sensorView);
            return new Triad<ISensorModel, ISensorView>(sensorModel, sensorView);
        }

        private Triad<IUserSettingsModel, IUserSettingsView> CreateUserSettingsTriad(SensorManager sensorManager)
        {
            IUserSettingsModel userSettingsModel = FactoryProvider.ModelFactory.CreateUserSettingsModel(sensorManager);
            IUserSettingsView userSettingsView = FactoryProvider.ViewFactory.CreateUserSettingsView();
            new UserSettingsPresenter(userSettingsModel, userSettingsView);
            return new Triad<IUserSettingsModel, IUserSettingsView>(userSettingsModel, userSettingsView);
        }

        private Triad<IParameterModel, IParameterView> CreateParameterTriad(SensorManager sensorManager)
        {
            IParameterModel parameterModel = FactoryProvider.ModelFactory.CreateParameterModel(sensorManager);
            IParameterView parameterView = FactoryProvider.ViewFactory.CreateParameterView();
            new ParameterPresenter(parameterModel, parameterView);
            return new Triad<IParameterModel, IParameterView>(parameterModel, parameterView);
        }

        #endregion

        #region Event callers

        /// <summary>
        /// Raises an event that asks for a different view to be displayed.
        /// </summary>
        private void OnSetContentView(IView view)
        {
            if (SetContentViewRequested != null)
            {
                this.SetContentViewRequested(this, new ContentViewEventArgs(view));
            }
        }

        #endregion

        #region Model Event handlers

        private void sensorModel_DetailParameterRequested(object sender, ParameterEventArgs e)
        {
            try
            {
                // The cast holds because this handler is subscribed only to the sensor model; the
                // parameter model receives that model's edited sensor together with the chosen
                // parameter.
                bool initialised = parameterTriad.Model.Edit(((ISensorModel)sender).EditedSensor, e.Parameter);
                if (initialised)
                {
                    OnSetContentView(parameterTriad.View);
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the console and raised through ErrorOccurred, and
                // the current view stays on screen.
                Console.WriteLine(string.Format("sensorModel_DetailParameterRequested : {0}", ex.Message));
                // The handler is called directly with this manager as sender, so the exception
                // surfaces exactly like a model error.
                model_ErrorOccurred(this, new ErrorEventArgs(ex.Message, Severity.Error, (int)eventID.Error_Action_Failed));
            }
        }

        private void sensorModel_UserSettingsRequested(object sender, SensorEventArgs e)
        {
            try
            {
                // The sensor comes from the event arguments, not from the sensor model's
                // EditedSensor as in the parameter handler.
                bool initialised = userSettingsTriad.Model.Edit(e.Sensor);
                if (initialised)
                {
                    OnSetContentView(userSettingsTriad.View);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("sensorModel_UserSettingsRequested : {0}", ex.Message));
                model_ErrorOccurred(this, new ErrorEventArgs(ex.Message, Severity.Error, (int)eventID.Error_Action_Failed));
            }
        }

        private void sensorModel_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                // The sensor view is the root of this sub-module, so closing it is forwarded to
                // the host as closing the whole manager.
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        private void userSettingsModel_CloseRequested(object sender, EventArgs e)
        {
            // Refresh runs before the switch so that changes saved in user settings appear when
            // the sensor view returns.
            sensorTriad.Model.Refresh();
            OnSetContentView(sensorTriad.View);
        }

        private void parameterModel_DetailCalibrationRequested(object sender, IndexEventArgs e)
        {
            try
            {
                // The calibration entry is the first whose Index equals e.Index, or null if none
                // matches. For example, with entries indexed 0, 1 and 2 and e.Index 5, the log
                // model receives null together with the index 5.
                bool initialised = logTriad.Model.Edit(
                ((IParameterModel)sender).EditedSensor, 
                ((IParameterModel)sender).EditedParameter, 
                ((IParameterModel)sender).CalibrationInformationList.Where(x => x.Index == e.Index).FirstOrDefault(),               
                e.Index
                );

                if (initialised)
                {
                    OnSetContentView(logTriad.View);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("parameterModel_DetailCalibrationRequested : {0}", ex.Message));
                model_ErrorOccurred(this, new ErrorEventArgs(ex.Message, Severity.Error, (int)eventID.Error_Action_Failed));
            }
        }

        private void parameterModel_CloseRequested(object sender, EventArgs e)
        {
            // The sensor view returns without a Refresh, unlike the return from user settings.
            OnSetContentView(sensorTriad.View);
        }

        private void logModel_CloseRequested(object sender, EventArgs e)
        {
            // A plain close returns to the parameter view without reloading its calibration data.
            OnSetContentView(parameterTriad.View);
        }

        private void logModel_CloseAndRefreshRequested(object sender, EventArgs e)
        {
            // The parameter model reloads its current calibration first; if that returns false,
            // the log view stays on screen.
            bool initialised = parameterTriad.Model.LoadCurrentCalibration();
            if (initialised)
            {
                OnSetContentView(parameterTriad.View);
            }
        }

        private void logModel_CloseAndLoadRequested(object sender, EventArgs e)
        {
            // Same as the refresh case but calls Reload; a false result also leaves the log view
            // showing.
            bool initialised = parameterTriad.Model.Reload();
            if (initialised)
            {
                OnSetContentView(parameterTriad.View);
            }
        }

        #endregion

        private void model_ErrorOccurred(object sender, ErrorEventArgs e)
        {
            if (ErrorOccurred != null)
            {
                // The sender is replaced with this manager, while the original arguments,
                // including severity and event id, pass through unchanged.
                ErrorOccurred(this, e);
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// With disposing true, the model events are detached and then the sensor and parameter
        /// models are disposed; the log and user settings models are detached but not disposed
        /// here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.UnsubscribeEvents();
                    this.sensorTriad.Model.Dispose();
                    this.parameterTriad.Model.Dispose();
                }
                // The flag is set on both paths, so later calls skip the unsubscribe and dispose
                // steps.
                disposed = true;
            }
        }
    }
}
