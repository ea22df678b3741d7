/*
 * Runs one calibration step sequence for a set of sensors through a sensor manager and tells
 * listeners about progress through events. Initialise must succeed first. It stores the parameter,
 * range, compensations and site index, sets up each sensor, and creates the per-sensor sample log
 * that GetMeasures fills and IsStable reads. ExecuteStep or ExecutePostponedStep then selects a
 * step and empties the logs. For electronic-zero steps it also starts the zero sequence that
 * ValidateStep and Close carry on, while the navigation methods raise stop-refreshing before their
 * own request event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Sensors;
namespace Ralvavik.Calibration.Main
{
    internal class StepModel : IStepModel, IModel, IDisposable
    {
        /// <summary>
        /// Size of the sliding sample window per sensor; IsStable only judges a sensor once exactly
        /// this many samples are held.
        /// </summary>
        private const int SamplingCount = 10;
        /// <summary>
        /// Moving-average setting pushed to every sensor during Initialise.
        /// </summary>
        private const int MovingAverageValue = 25;

        #region Variables

        private SensorManager sensorManager;
        /// <summary>
        /// Compensation values stored by Initialise and passed, with the compensation selection
        /// below, to every TakeMeasures call.
        /// </summary>
        private IDictionary<Compensation, float> compensationList;
        private Compensation compensations;
        /// <summary>
        /// Per-sensor window of recent readings for the current parameter. Keys are added only for
        /// sensors whose setup succeeded in Initialise, so GetMeasures and IsStable need a sensor
        /// that was initialised.
        /// </summary>
        private Dictionary<Sensor, IList<float>> sensorValuesLog;
        private bool disposed;
        private Range range;
        /// <summary>
        /// Used only when a postponed step is validated, to load the calibration index for this
        /// site.
        /// </summary>
        private int siteIndex;
        #endregion

        #region Delegates

        public event EventHandler JumpToPostponedStepRequested;
        public event EventHandler StopRefreshingRequested;
        public event EventHandler StartRefreshingRequested;
        public event EventHandler ExecuteNextStepRequested;
        public event EventHandler ExecuteFinalStepRequested;
        public event EventHandler InitialiseRequested;
        public event EventHandler CloseRequested;
        public event EventHandler ExecuteCurrentStepRequested;
        public event EventHandler ExecutePostponedStepRequested;
        #endregion

        #region Constructor

        public StepModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
            this.sensorValuesLog = new Dictionary<Sensor, IList<float>>();
        }
        #endregion

        #region Propeties

        public StepConfiguration StepConfiguration { get; private set; }

        public IList<Sensor> Sensors { get; private set; }

        public ParameterConfiguration ParameterConfiguration { get; private set; }

        public DryWeightStatus DryWeightStatus { get; private set; }

        /// <summary>
        /// One-based position of the current step in the step list of the selected range; if the
        /// step is not in that list, IndexOf gives -1 and the result is 0.
        /// </summary>
        public Int32 StepNumber
        {
            get
            {
                return this.ParameterConfiguration.RangeConfigurationList[this.range]
                    .StepConfigurationList.IndexOf(this.StepConfiguration) + 1;
            }
        }
        #endregion

        #region Methods

        public bool GetMeasures(Sensor sensor)
        {
            bool isRefreshed = this.sensorManager.GetMeasures(sensor);
            // The key of the matching parameter entry, cast to an integer, is the index into the
            // sensor's Measures array for this parameter; First throws if the sensor's
            // configuration has no entry with this parameter id.
            var parameterIndex = (Int32)SensorLibrary.LoadSensorConfiguration(sensor.StringId)
                .ParameterConfigurationList.Where(x => x.Value.Id == this.ParameterConfiguration.Id).First().Key;
            // Drops the oldest sample once the window is full, so the log never holds more than
            // SamplingCount values; with 10 samples held, the next call removes the first before
            // adding.
            if (this.sensorValuesLog[sensor].Count >= StepModel.SamplingCount)
                this.sensorValuesLog[sensor].RemoveAt(0);

            this.sensorValuesLog[sensor].Add(sensor.Measures[parameterIndex]);

            return isRefreshed;
        }

        public bool TakeMeasures(Sensor sensor)
        {
            return this.sensorManager.TakeMeasures(sensor, this.compensations, this.compensationList);
        }

        public bool Initialise(IList<Sensor> sensors, ParameterConfiguration parameterConfiguration, Range range,
            Compensation compensations, IDictionary<Compensation, float> compensationList, int siteIndex, DryWeightStatus dryWeightStatus)
        {
            KeyValuePair<Parameter, ParameterConfiguration> parameterIndex;
            bool isInitialised = false;
            this.siteIndex = siteIndex;
            this.range = range;
            this.Sensors = sensors;
            this.compensations = compensations;
            this.compensationList = compensationList;
            this.ParameterConfiguration = parameterConfiguration;
            // Sensors from an earlier Initialise are forgotten here; only sensors set up in this
            // call get a fresh window.
            this.sensorValuesLog.Clear();
            this.DryWeightStatus = dryWeightStatus;

            // Each sensor gets the moving average, then a range change only when its parameter has
            // more than one range, then compensation only when more than one compensation exists.
            // A failure at any stage stops the loop, and later sensors are not touched. An empty
            // sensor list leaves the result false, so no event is raised.
            foreach (Sensor sensor in sensors)
            {
                parameterIndex = SensorLibrary.LoadSensorConfiguration(sensor.StringId)
                    .ParameterConfigurationList.Where(x => x.Value.Id == this.ParameterConfiguration.Id).First();

                isInitialised = sensorManager.SetMovingAverage(sensor, MovingAverageValue);

                if (isInitialised)
                    if (parameterIndex.Value.RangeConfigurationList.Count > 1)
                        isInitialised = this.sensorManager.ChangeRange(sensor, parameterIndex.Key, this.range);

                if (isInitialised)
                    if (parameterIndex.Value.CompensationConfigurationList.Count > 1)
                        isInitialised = this.sensorManager.ApplyCompensation(sensor, parameterIndex.Key, this.compensations);

                if (isInitialised)
                    this.sensorValuesLog.Add(sensor, new List<float>());

                if (!isInitialised) break;
            }

            // Listeners hear InitialiseRequested only when every sensor succeeded.
            if (isInitialised)
                if (this.InitialiseRequested != null)
                    this.InitialiseRequested.Invoke(this, EventArgs.Empty);

            return isInitialised;
        }

        /// <summary>
        /// Same path as ExecuteStep, but a successful start raises ExecutePostponedStepRequested
        /// instead of ExecuteCurrentStepRequested.
        /// </summary>
        public bool ExecutePostponedStep(StepConfiguration stepConfiguration)
        {
            var isExecuted = this.InitialiseStep(stepConfiguration);

            if (isExecuted) this.OnExecutePostponedStepRequested();

            return isExecuted;
        }

        public bool ExecuteStep(StepConfiguration stepConfiguration)
        {
            var isExecuted = this.InitialiseStep(stepConfiguration);

            if (isExecuted) this.OnExecuteCurrentStepRequested();

            return isExecuted;
        }

        /// <summary>
        /// Shared by both execute paths. It stores the step and clears every sample window, so
        /// stability starts again from zero samples. For an electronic-zero step it moves every
        /// sensor to the Initialised zero state; if that fails, the execute event does not fire,
        /// though the step is already stored.
        /// </summary>
        private bool InitialiseStep(StepConfiguration stepConfiguration)
        {
            var isSucceeded = true;
            this.StepConfiguration = stepConfiguration;

            foreach (IList<float> sensorValues in this.sensorValuesLog.Values)
                sensorValues.Clear();

            if (this.StepConfiguration.IsElectronicZero)
                isSucceeded = this.SetElectronicZero(ElectronicZero.Initialised);

            return isSucceeded;
        }

        /// <summary>
        /// Needs a current step. For electronic-zero steps the zero state goes back to
        /// ReadyToExecute first; if that fails, neither stop-refreshing nor CloseRequested is
        /// raised.
        /// </summary>
        public void Close()
        {
            bool isSucceeded = true;

            if (this.StepConfiguration.IsElectronicZero)
                isSucceeded = this.SetElectronicZero(ElectronicZero.ReadyToExecute);

            if (isSucceeded)
            {
                this.OnStopRefreshing();

                if (this.CloseRequested != null)
                    this.CloseRequested.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// For site calibration the dry-weight status is set first: PostponedStepValid for
        /// postponable steps, MainStepValid otherwise. Each sensor then validates the step with the
        /// step's coefficient and reference and the given reference value, stopping at the first
        /// failure. Only after all succeed is an electronic-zero step marked Stored.
        /// </summary>
        public bool ValidateStep(float referenceValue)
        {
            var isSucceeded = true;

            if (this.ParameterConfiguration.CalibrationType == CalibrationType.Site)
            {
                if (this.StepConfiguration.IsPosponable)
                    isSucceeded = this.SetDryWeightStatus(DryWeightStatus.PostponedStepValid);
                else
                    isSucceeded = this.SetDryWeightStatus(DryWeightStatus.MainStepValid);
            }

            if (isSucceeded)
            {
                foreach (Sensor sensor in this.Sensors)
                {
                    isSucceeded = this.sensorManager.ValidateStep(sensor,
                        this.StepConfiguration.CoefficientConfiguration.Coefficient,
                        this.StepConfiguration.ReferenceConfiguration.Reference, referenceValue);

                    if (!isSucceeded) break;
                }
            }
            if (isSucceeded)
            {
                if (this.StepConfiguration.IsElectronicZero)
                    isSucceeded = this.SetElectronicZero(ElectronicZero.Stored);
            }

            return isSucceeded;
        }

        /// <summary>
        /// A sensor counts as stable only when its window is full and the spread between its
        /// largest and smallest sample is within the step tolerance. For example, samples from 9.9
        /// to 10.3 with tolerance 0.5 give a spread of 0.4 and are stable, while a window of 9
        /// samples is never stable.
        /// </summary>
        public bool IsStable(Sensor sensor)
        {
            var isStable = false;

            if (this.sensorValuesLog[sensor].Count == StepModel.SamplingCount)
            {
                float tolerance = this.StepConfiguration.CoefficientConfiguration.Tolerance;
                float maxValue = this.sensorValuesLog[sensor].Max();
                float minValue = this.sensorValuesLog[sensor].Min();
                isStable = maxValue - minValue <= tolerance;
            }

            return isStable;
        }

        public void JumpToPostponedStep()
        {
            // Refreshing is stopped before the navigation request, so listeners see the stop
            // first; the two methods below keep the same order.
            this.OnStopRefreshing();
            this.OnJumpToPostponedStepRequested();
        }

        public void ExecuteNextStep()
        {
            this.OnStopRefreshing();
            this.OnExecuteNextStepRequested();
        }

        public void ExecuteFinalStep()
        {
            this.OnStopRefreshing();
            this.OnExecuteFinalStepRequested();
        }

        /// <summary>
        /// Applies the status to each sensor in turn and stops at the first failure. For
        /// PostponedStepValid, the calibration index for the stored site index is loaded before the
        /// status is set. With no sensors the result is false.
        /// </summary>
        private bool SetDryWeightStatus(DryWeightStatus dryWeightStatus)
        {
            var isSucceeded = false;
            KeyValuePair<Parameter, ParameterConfiguration> parameterIndex;

            foreach (Sensor sensor in this.Sensors)
            {
                parameterIndex = SensorLibrary.LoadSensorConfiguration(sensor.StringId)
                    .ParameterConfigurationList.Where(x => x.Value.Id == this.ParameterConfiguration.Id).First();

                if (dryWeightStatus == DryWeightStatus.PostponedStepValid)
                {
                    isSucceeded = sensorManager.LoadCalibrationIndex(sensor, parameterIndex.Key, this.siteIndex);
                    if (!isSucceeded) break;
                }

                isSucceeded = this.sensorManager.SetDryWeightStatus(sensor, parameterIndex.Key, dryWeightStatus);

                if (!isSucceeded) break;
            }

            return isSucceeded;
        }

        /// <summary>
        /// Moves every sensor to the given zero state against the current step's reference,
        /// stopping at the first failure; an empty sensor list yields false.
        /// </summary>
        private bool SetElectronicZero(ElectronicZero electronicZero)
        {
            var isSucceeded = false;

            foreach (Sensor sensor in this.Sensors)
            {
                isSucceeded = this.sensorManager.SetElectronicZero(sensor,
                    this.StepConfiguration.ReferenceConfiguration.Reference, electronicZero);

                if (!isSucceeded) break;
            }

            return isSucceeded;
        }

        private void OnExecutePostponedStepRequested()
        {
            if (ExecutePostponedStepRequested != null)
                ExecutePostponedStepRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnExecuteCurrentStepRequested()
        {
            if (ExecuteCurrentStepRequested != null)
                ExecuteCurrentStepRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnJumpToPostponedStepRequested()
        {
            if (this.JumpToPostponedStepRequested != null)
                this.JumpToPostponedStepRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnExecuteNextStepRequested()
        {
            if (this.ExecuteNextStepRequested != null)
                this.ExecuteNextStepRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnExecuteFinalStepRequested()
        {
            if (this.ExecuteFinalStepRequested != null)
                this.ExecuteFinalStepRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnStartRefreshing()
        {
            if (this.StartRefreshingRequested != null)
                this.StartRefreshingRequested.Invoke(this, EventArgs.Empty);
        }

        private void OnStopRefreshing()
        {
            if (this.StopRefreshingRequested != null)
                this.StopRefreshingRequested.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region IDisposable methods

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. The stop-refreshing event is raised
        /// only when disposing is true, which is the case on the public Dispose path.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                    this.OnStopRefreshing();

                this.disposed = true;
            }
        }
        #endregion
    }
}
