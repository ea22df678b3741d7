using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Runs one calibration session: parameter selection, then the queued steps, then one summary
    /// per sensor, then back to parameter selection.
    /// </summary>
    internal class CalibrationManager : ISubModuleManager, IDisposable
    {
        #region Fields

        private SensorManager sensorManager;
        private Triad<IStepModel, IStepView> stepTriad;
        private Triad<ISummaryModel, ISummaryView> summaryTriad;
        private IDictionary<Compensation, float> compensationList;
        private Compensation compensations;
        private string operatorName;

        private List<Sensor> sensors;
        private Range range;
        private ParameterConfiguration parameterConfiguration;
        private Triad<IParameterSelectionModel, IParameterSelectionView> parameterSelectionTriad;

        private Queue<StepConfiguration> stepConfigurationQueue;
        private Queue<Sensor> sensorQueue;
        private bool disposed;

        private int siteIndex;
        private string siteName;
        #endregion Fields

        #region Events

        /// <summary>
        /// Raised only when a new content view is available for display.
        /// </summary>
        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;

        /// <summary>
        /// Raised only when the close of view is requested.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Raised when an error occurs whilst trying to initialise the sub-module manager.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        #endregion Events

        #region Constructor

        /// <summary>
        /// Initialises a new instance of the CalibrationManager class.
        /// </summary>
        /// <param name="sensorManager">The sensor manager used to manage the sensors.</param>
        public CalibrationManager(SensorManager sensorManager)
        {
            // The triads must exist before SubscribeEvents runs, because it reads each triad's
            // Model.
            this.sensorManager = sensorManager;

            compensationList = new Dictionary<Compensation, float>();
            compensations = Compensation.None;
            parameterSelectionTriad = CreateParameterSelectionTriad(sensorManager);
            stepTriad = CreateStepTriad(sensorManager);
            summaryTriad = CreateSummaryTriad(sensorManager);

            SubscribeEvents();
        }

        /// <summary>
        /// Subscribe to all events.
        /// </summary>
        private void SubscribeEvents()
        {
            stepTriad.Model.CloseRequested += model_ResetAndCloseRequested;
            stepTriad.Model.ExecuteNextStepRequested += stepModel_ExecuteNextStepRequested;
            stepTriad.Model.ExecuteFinalStepRequested += stepModel_ExecuteFinalStepRequested;
            stepTriad.Model.JumpToPostponedStepRequested += stepModel_JumpToPostponedStepRequested;

            parameterSelectionTriad.Model.CloseRequested += model_CloseRequested;
            parameterSelectionTriad.Model.CalibrationRequested += parameterSelectionModel_CalibrationRequested;
            parameterSelectionTriad.Model.ErrorOccurred += model_ErrorOccurred;

            summaryTriad.Model.CloseRequested += model_ResetAndCloseRequested;
            summaryTriad.Model.NextSummaryRequested += summaryModel_NextSummaryRequested;
        }

        /// <summary>
        /// Unsubscribe from all events.
        /// </summary>
        private void UnsubscribeEvents()
        {
            stepTriad.Model.CloseRequested -= model_ResetAndCloseRequested;
            stepTriad.Model.ExecuteNextStepRequested -= stepModel_ExecuteNextStepRequested;
            stepTriad.Model.ExecuteFinalStepRequested -= stepModel_ExecuteFinalStepRequested;
            stepTriad.Model.JumpToPostponedStepRequested -= stepModel_JumpToPostponedStepRequested;

            parameterSelectionTriad.Model.CloseRequested -= model_CloseRequested;
            parameterSelectionTriad.Model.CalibrationRequested -= parameterSelectionModel_CalibrationRequested;
            parameterSelectionTriad.Model.ErrorOccurred -= model_ErrorOccurred;

            summaryTriad.Model.CloseRequested -= model_ResetAndCloseRequested;
            summaryTriad.Model.NextSummaryRequested -= summaryModel_NextSummaryRequested;
        }

        #region Factory Methods

        /// <summary>
        /// Creates the triad for the calibration summary.
        /// </summary>
        /// <param name="sensorManager">Reference to the SensorManager</param>
        /// <returns>View, Model and Presenter triad. 
        /// <see cref="Triad"/>
        /// </returns>
        private Triad<ISummaryModel, ISummaryView> CreateSummaryTriad(SensorManager sensorManager)
        {
            ISummaryModel summaryModel = FactoryProvider.ModelFactory.CreateSummaryModel(sensorManager);
            ISummaryView summaryView = FactoryProvider.ViewFactory.CreateSummaryView();
            // The presenter is not stored by this class.
            new SummaryPresenter(summaryModel, summaryView);

            return new Triad<ISummaryModel, ISummaryView>(summaryModel, summaryView);
        }

        /// <summary>
        /// Creates the triad for the calibration steps.
        /// </summary>
        /// <param name="sensorManager">Reference to the SensorManager</param>
        /// <returns>View, Model and Presenter triad. 
        /// <see cref="Triad"/>
        /// </returns>
        private Triad<IStepModel, IStepView> CreateStepTriad(SensorManager sensorManager)
        {
            IStepModel stepModel = FactoryProvider.ModelFactory.CreateStepModel(sensorManager);
            IStepView stepView = FactoryProvider.ViewFactory.CreateStepView();
            new StepPresenter(stepModel, stepView);

            return new Triad<IStepModel, IStepView>(stepModel, stepView);
        }

        /// <summary>
        /// Creates the triad for the parameter selection view.
        /// </summary>
        /// <param name="sensorManager">Reference to the SensorManager</param>
        /// <returns>View, Model and Presenter triad. 
        /// <see cref="Triad"/>
        /// </returns>
        private Triad<IParameterSelectionModel, IParameterSelectionView> CreateParameterSelectionTriad(SensorManager sensorManager)
        {
            IParameterSelectionModel parameterSelectionModel = FactoryProvider.ModelFactory.CreateParameterSelectionModel(sensorManager);
            IParameterSelectionView parameterSelectionView = FactoryProvider.ViewFactory.CreateParameterSelectionView();
            new ParameterSelectionPresenter(parameterSelectionModel, parameterSelectionView);

            return new Triad<IParameterSelectionModel, IParameterSelectionView>(parameterSelectionModel, parameterSelectionView);
        }
        #endregion Factory Methods

        #endregion Constructor

        #region ISubModuleManager Implementation

        /// <summary>
        /// Initialises the sub-module to display the parameter selection view.
        /// </summary>
        /// <param name="sensorList">The enumerated list of sensors</param>
        public void Initialise(IEnumerable<Sensor> sensorList)
        {
            // The parameter selection view is shown only if the model accepts the sensor list.
            bool response = parameterSelectionTriad.Model.Initialise(sensorList);

            if (response)
            {
                DisplayDefaultView();
            }
        }

        /// <summary>
        /// Sets the currently displayed view to the first view of the calibration module
        /// </summary>
        public void DisplayDefaultView()
        {
            OnSetContentView(parameterSelectionTriad.View);
        }

        /// <summary>
        /// Raises the SetContentViewRequested event, if there are any subscribers.
        /// </summary>
        private void OnSetContentView(IView view)
        {
            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, new ContentViewEventArgs(view));
            }
        }

        /// <summary>
        /// Handles the event fired by the Model when the close of views is requested.
        /// </summary>
        private void model_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handles the event fired by the Model when the close of views is requested.  Reset and
        /// close.
        /// </summary>
        private void model_ResetAndCloseRequested(object sender, EventArgs e)
        {
            OnResetAndClose();
        }

        /// <summary>
        /// Resets the calibration settings and returns to the parameter selection view
        /// </summary>
        private void OnResetAndClose()
        {
            // If any sensor fails to reset, the session stays on the current view and parameter
            // selection is not re-initialised.
            bool response = ResetCalibration();

            if (response)
            {
                // Reuses the sensor list from the last calibration Initialise, so selection
                // restarts with the same sensors.
                Initialise(sensors);
            }
        }

        /// <summary>
        /// Handles the event fired when calibration is requested withing the parameter selection view
        /// </summary>
        private void parameterSelectionModel_CalibrationRequested(object sender, EventArgs e)
        {
            // The sender must be the parameter selection model. The session always starts with an
            // empty compensation dictionary, so compensations is None.
            IParameterSelectionModel model = sender as IParameterSelectionModel;

            bool response = Initialise(model.Sensors, model.SelectedParameterID, new Dictionary<Compensation, float>(), 
                model.OperatorName, model.Range, model.SiteIndex, model.SiteName, model.DryWeightStatus);

            // The step view is shown only if the reset and the step model initialisation both
            // succeed.
            if (response)
            {
                OnSetContentView(stepTriad.View);
            }
        }

        /// <summary>
        /// Initialises the sub-module to perform the calibration steps
        /// </summary>
        /// <param name="sensors">All sensors detected</param>
        /// <param name="parameterId">The parameter configuration to display</param>
        /// <param name="compensations">The compensations associated with sensors to be calibrated</param>
        /// <param name="operatorName">The name of the operator calibrating the sensors</param>
        /// <param name="range">The range of the sensors to be calibrted</param>
        /// <param name="siteIndex">The site index, if new site is entered assign a new index</param>
        /// <param name="siteName">The name of the site</param>
        /// <param name="dryWeightStatus">The status of the refractometer calibration</param>
        /// <returns>True if success, false otherwise</returns>
        public bool Initialise(IEnumerable<Sensor> sensors, int parameterId, IDictionary<Compensation, float> compensations, 
            string operatorName, Range range, int siteIndex,  string siteName, DryWeightStatus dryWeightStatus)
        {
            bool success = false;
            // Any queue left from an earlier session is dropped before the new one is built.
            stepConfigurationQueue = null;

            this.siteName = siteName;
            this.siteIndex = siteIndex;

            this.range = range;
            this.operatorName = operatorName;
            // The sensor list is copied, but the compensation dictionary is kept by reference.
            this.sensors = sensors.ToList();
            compensationList = compensations;
            // First() throws InvalidOperationException if no configuration has this Id.
            parameterConfiguration = SensorLibrary.ParameterConfigurationList.Where(x => x.Id == parameterId).First();

            // The queue holds this range's steps in list order. Each request to execute the next
            // step takes one step off the front.
            stepConfigurationQueue = new Queue<StepConfiguration>(parameterConfiguration.RangeConfigurationList[range].StepConfigurationList);
            this.compensations = Compensation.None;

            // The dictionary keys are OR-ed into one flags value. For example, two keys give both
            // flags set; an empty dictionary leaves None.
            foreach (KeyValuePair<Compensation, float> comp in compensationList)
            {
                this.compensations |= comp.Key;
            }

            // Sensors are reset only after this.sensors is assigned, because ResetCalibration
            // reads that field.
            success = ResetCalibration();

            if (success)
            {
                success = stepTriad.Model.Initialise(this.sensors, parameterConfiguration, this.range, this.compensations, compensationList, siteIndex, dryWeightStatus);
            }

            return success;
        }
        #endregion ISubModuleManager Implementation

        #region StepModel Event Handlers

        /// <summary>
        /// Handles the event fired when execution of next step is requested
        /// </summary>
        private void stepModel_ExecuteNextStepRequested(object sender, EventArgs e)
        {
            // Once the queue is empty, the next request moves on to the summaries instead of
            // running a step.
            if (stepConfigurationQueue.Count != 0)
            {
                StepConfiguration stepConfiguration = stepConfigurationQueue.Dequeue();
                stepTriad.Model.ExecuteStep(stepConfiguration);
            }
            else
            {
                CalibrationSummary();
            }
        }
        
        /// <summary>
        /// Handles the event fired when execution of the final step is requested
        /// </summary>
        private void stepModel_ExecuteFinalStepRequested(object sender, EventArgs e)
        {
            // Every remaining step is dequeued and only the last one runs, so the steps in between
            // are discarded. For example, with steps A, B, C left, only C runs.
            if (stepConfigurationQueue.Count != 0)
            {
                StepConfiguration currentStepConfiguration = stepConfigurationQueue.Dequeue();

                while (stepConfigurationQueue.Count > 0)
                {
                    currentStepConfiguration = stepConfigurationQueue.Dequeue();
                }

                stepTriad.Model.ExecuteStep(currentStepConfiguration);
            }
            else
            {
                CalibrationSummary();
            }
        }
        #endregion StepModel Event Handlers

        #region SummaryModel Event Handlers

        /// <summary>
        /// Handles the event fired when the next summary of another sensor is requested
        /// </summary>
        private void summaryModel_NextSummaryRequested(object sender, EventArgs e)
        {
            // Each request shows the next sensor. After the last one, the calibration is reset and
            // parameter selection is shown again.
            if (sensorQueue.Count != 0)
            {
                Sensor sensor = sensorQueue.Dequeue();
                summaryTriad.Model.Summarise(sensor, parameterConfiguration, range, operatorName, siteIndex, siteName, this.compensations, compensationList);
            }
            else
            {
                OnResetAndClose();
            }
        }
        #endregion SummaryModel Event Handlers

        /// <summary>
        /// Handles the event fired when JumpTo Postponed Step is requested
        /// </summary>
        private void stepModel_JumpToPostponedStepRequested(object sender, EventArgs e)
        {
            // The count is taken first, so every step queued at this moment is dequeued exactly
            // once. Steps that cannot be postponed are dropped. For example, with 4 steps of which
            // 2 can be postponed, there are two ExecutePostponedStep calls and the queue ends
            // empty.
            int count = stepConfigurationQueue.Count, n = 0;

            while (n < count)
            {
                StepConfiguration stepConfiguration = stepConfigurationQueue.Dequeue();

                if (stepConfiguration.IsPosponable)
                {
                    stepTriad.Model.ExecutePostponedStep(stepConfiguration);
                }

                n++;
            }
        }

        /// <summary>
        /// Resets the calibration of the connected sensor(s).
        /// </summary>
        /// <returns>True if calibration reset, false otherwise.</returns>
        private bool ResetCalibration()
        {
            // An empty sensor list returns true.
            bool response = true;

            foreach (Sensor sensor in sensors)
            {
                // Once one reset fails, && short-circuits, so later sensors are not reset and the
                // result stays false.
                response = response && sensorManager.ResetCalibration(sensor);
            }

            return response;
        }

        /// <summary>
        /// Performs a sensor calibration summary, for each sensor calibrated.
        /// </summary>
        private void CalibrationSummary()
        {
            bool response = false;

            sensorQueue = null;
            // A fresh queue is built from every sensor in the session each time the summaries
            // start.
            sensorQueue = new Queue<Sensor>(sensors);

            // The first sensor is shown here. Dequeue throws InvalidOperationException if the
            // session has no sensors.
            response = summaryTriad.Model.Summarise(sensorQueue.Dequeue(), parameterConfiguration, range, operatorName, siteIndex, siteName, compensations, compensationList);

            if (response)
            {
                OnSetContentView(summaryTriad.View);
            }
        }

        /// <summary>
        /// Relay the event fired from the model for display by the view.
        /// </summary>
        private void model_ErrorOccurred(object sender, ErrorEventArgs e)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, e);
            }
        }


        #region IDispose Implementation

        /// <summary>
        /// Cleanup any resources being used. Resets the calibration of the sensor.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup any resources being used. 
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first.
            if (!this.disposed)
            {
                if (disposing)
                {
                    UnsubscribeEvents();

                    // sensors is set only by the calibration Initialise, so sensors are reset on
                    // dispose only once a calibration has started.
                    if (sensors != null)
                    {
                        ResetCalibration();
                    }

                    stepTriad.Model.Dispose();
                }

                disposed = true;
            }
        }
        #endregion IDispose Implementation
    }
}
