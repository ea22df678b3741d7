using Ralvavik.Common;
using Ralvavik.Sensors;
using Ralvavik.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Real time model class.
    /// </summary>
    internal class RealTimeModel : IRealTimeModel
    {
        #region Constants
        /// <summary>
        /// The default moving average.
        /// </summary>
        private const ushort DefaultMovingAverage = 5;
        #endregion

        #region Private fields
        /// <summary>
        /// The sensor manager.
        /// </summary>
        private SensorManager sensorManager;

        /// <summary>
        /// The compensations applied on the sensor.
        /// </summary>
        private Dictionary<Sensor, Compensation> lastAppliedCompensations;

        /// <summary>
        /// The compensation values.
        /// </summary>
        private Dictionary<int, float> compensationValues;

        /// <summary>
        /// Whether the model has been disposed.
        /// </summary>
        private bool disposed;

        private IDictionary<Sensor, IEnumerable<Parameter>> parametersToLog;
        private Dictionary<Sensor, Dictionary<Parameter, ExtendedParameterConfiguration>> parameterConfigurationToLog;
        #endregion

        #region Public events
        /// <summary>
        /// Occurs when a close has been requested from the model.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Occurs when an initialisation has been requested from the model.
        /// </summary>
        public event EventHandler InitialiseRequested;

        /// <summary>
        /// Occurs when a refresh pause has been requested from the model.
        /// </summary>
        public event EventHandler StopRefreshingRequested;

        /// <summary>
        /// Occurs when a refresh start has been requested from the model.
        /// </summary>
        public event EventHandler StartRefreshingRequested;

        /// <summary>
        /// Occurs when an error has occurred.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RealTimeModel"/> class.
        /// </summary>
        /// <param name="sensorManager">The sensor manager.</param>
        public RealTimeModel(SensorManager sensorManager)
        {
            // Save the parameters
            this.sensorManager = sensorManager;

            // Initialise fields
            this.lastAppliedCompensations = new Dictionary<Sensor, Compensation>();
            this.compensationValues = new Dictionary<int, float>();

            // Initialise properties
            this.Compensations = new List<CompensationConfiguration>();
            // Matches the value Initialise later pushes to the sensors.
            this.MovingAverage = DefaultMovingAverage;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the compensations available for the sensors.
        /// </summary>
        public IList<CompensationConfiguration> Compensations { get; private set; }

        /// <summary>
        /// Gets the sensors.
        /// </summary>
        public IList<Sensor> Sensors { get; private set; }

        /// <summary>
        /// Gets the moving average.
        /// </summary>
        public ushort MovingAverage { get; private set; }

        /// <summary>
        /// True if the model is currently recording.
        /// </summary>
        public bool IsLogging { get; private set; }
        #endregion

        #region Public methods
        /// <summary>
        /// Initialises the model.
        /// </summary>
        /// <param name="sensors">The sensors.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool Initialise(IList<Sensor> sensors)
        {
            bool success = false;
            // Reset before configuring so that SetMovingAverage below pushes the default to every
            // sensor.
            this.MovingAverage = DefaultMovingAverage;

            IProgressable progress = FactoryProvider.ViewFactory.CreateInitialisationProgressForm();
            progress.SetTitle(Translate.Main_LoadingRealTimeMessage);
            ProgressManager progressManager = new ProgressManager(progress);
            // Errors from the progress work are forwarded to this model's ErrorOccurred
            // subscribers.
            progressManager.ErrorOccurred += (x, y) => this.OnErrorOccurred(y);
            // The operation captures the calling thread's synchronization context, so the Post
            // below raises InitialiseRequested through that context rather than on the thread
            // running the work.
            AsyncOperation op = AsyncOperationManager.CreateOperation(null);

            progressManager.Run(
                () =>
                {
                    progressManager.UpdateMessage(Translate.Main_LoadingSensorLibrariesMessage);

                    // Keep the sensors available
                    this.Sensors = sensors;

                    // Initialise the compensation configurations
                    this.Compensations.Clear();
                    // Cleared on every initialisation, so values set through SetCompensation
                    // before this call are discarded.
                    this.lastAppliedCompensations.Clear();
                    this.compensationValues.Clear();
                    // Collects every compensation configuration across all parameters of all given
                    // sensors.
                    var readout = from configuration in
                                      (from x in sensors
                                           select SensorLibrary.LoadSensorConfiguration(x.StringId))
                                      .SelectMany(x => x.ParameterConfigurationList.Values)
                                  from z in configuration.CompensationConfigurationList.Values
                                  select z;
                    foreach (CompensationConfiguration compensationConfiguration in readout)
                    {
                        if (!this.Compensations.Contains(compensationConfiguration))
                        {
                            this.Compensations.Add(compensationConfiguration);
                        }

                        // When several sensors share an id, the first default met wins.
                        if (!this.compensationValues.ContainsKey(compensationConfiguration.Id))
                        {
                            this.compensationValues.Add(
                                compensationConfiguration.Id, compensationConfiguration.DefaultValue);
                        }
                    }

                    // Loop on sensors
                    foreach (Sensor sensor in this.Sensors)
                    {
                        // Update the progression text
                        progressManager.UpdateMessage(Translate.Main_SensorInitialisationMessage + sensor.SerialNumber);

                        // Reset the calibration
                        success = sensorManager.ResetCalibration(sensor);

                        // Apply no compensation
                        if (success)
                        {
                            // Passing null ids resolves to compensation 0, meaning none. A success
                            // records an entry in lastAppliedCompensations, which TakeMeasures
                            // needs for this sensor.
                            success = this.ApplyCompensation(sensor, null);
                        }

                        // Set the default range for calibratable parameters
                        if (success)
                        {
                            IDictionary<Parameter, ParameterConfiguration> parameterConfigurationList = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList;
                            foreach (KeyValuePair<Parameter, ParameterConfiguration> parameterConfiguration in
                                parameterConfigurationList
                                .Where(x => x.Value.IsCalibratable && x.Value.RangeConfigurationList.Count > 1))
                            {
                                // The sensor with this exact StringId gets the second range. Every
                                // other sensor gets the first range, and only for calibratable
                                // parameters that offer more than one range.
                                if (sensor.StringId.Equals("CTZ/Salinity/Temp RALVAVIK"))
                                    success = this.ChangeRange(sensor, parameterConfiguration.Key, Range.Second);
                                else
                                    success = this.ChangeRange(sensor, parameterConfiguration.Key, Range.First);

                                if (!success)
                                {
                                    break;
                                }
                            }
                        }

                        // The first failure stops the loop, so later sensors are left unconfigured
                        // and the moving average is not applied.
                        if (!success)
                        {
                            break;
                        }
                    }

                    if (success)
                    {
                        success = this.SetMovingAverage(this.MovingAverage);
                    }

                    if (success)
                    {
                        progressManager.UpdateMessage(Translate.Main_ViewInitialisationMessage);
                        op.Post(
                            (x) =>
                            {
                                if (this.InitialiseRequested != null)
                                {
                                    this.InitialiseRequested(this, EventArgs.Empty);
                                }
                            },
                            null);
                    }
                });

            if (op != null)
            {
                op.OperationCompleted();
                op = null;
            }

            // success is assigned inside the closure given to Run and read here after Run returns.
            if (success)
            {
                // StartRefreshingRequested is raised directly, while InitialiseRequested was only
                // queued through op. Handlers must not assume that InitialiseRequested has already
                // run.
                this.OnStartRefreshing();
            }

            return success;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Called when an error has occurred.
        /// </summary>
        /// <param name="error">The error.</param>
        private void OnErrorOccurred(ErrorEventArgs error)
        {
            if (this.ErrorOccurred != null)
            {
                this.ErrorOccurred(this, error);
            }
        }
        #endregion

        #region IRealTimeModel methods
        /// <summary>
        /// Applies a compensation.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="compensationIds">The compensations identifiers.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool ApplyCompensation(Sensor sensor, IEnumerable<int> compensationIds)
        {
            bool success = true;

            // Calculate the compensation
            Compensation compensation = this.GetCompensations(sensor, compensationIds);

            // Apply the compensation
            success = this.sensorManager.ApplyCompensation(sensor, compensation);

            // If it works, keep trace
            if (success)
            {
                // Only a successful apply replaces the record; after a failure the previous
                // compensation stays recorded.
                this.lastAppliedCompensations[sensor] = compensation;
            }

            return success;
        }

        /// <summary>
        /// Takes the measures on a sensor with latest applied compensation and compensation values.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool TakeMeasures(Sensor sensor)
        {
            Dictionary<Compensation, float> toCompensate = new Dictionary<Compensation, float>();

            foreach (var item in this.compensationValues.Keys)
            {
                Compensation currentCompensation = this.GetCompensation(sensor, item);
                // Zero means this sensor offers no compensation with that id, so the id is
                // skipped. Two ids resolving to the same flag would make Add throw.
                if (currentCompensation != 0)
                {
                    toCompensate.Add(currentCompensation, this.compensationValues[item]);
                }
            }

            // Throws KeyNotFoundException if ApplyCompensation never succeeded for this sensor.
            return this.sensorManager.TakeMeasures(sensor, this.lastAppliedCompensations[sensor], toCompensate);
        }

        /// <summary>
        /// Gets the measures on a sensor.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool GetMeasures(Sensor sensor)
        {
            return this.sensorManager.GetMeasures(sensor);
        }

        /// <summary>
        /// Gets the latest extended parameters in the sensor memory.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool GetExtendedParameters(Sensor sensor)
        {
            return this.sensorManager.GetExtendedParameters(sensor);
        }

        /// <summary>
        /// Sets the compensation value.
        /// </summary>
        /// <param name="compensationId">The compensation identifier.</param>
        /// <param name="value">The value.</param>
        /// <returns>True on success, false on failure.</returns>
        public bool SetCompensation(int compensationId, float value)
        {
            // Set the compensation value
            this.compensationValues[compensationId] = value;

            // Always succeeds without contacting any sensor. The value only takes effect on the
            // next TakeMeasures, which also looks up ids not loaded by Initialise.
            return true;
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public void Close()
        {
            // Logging is finalised whether or not it was started, and before refreshing stops and
            // CloseRequested is raised.
            this.StopLogging();
            this.OnStopRefreshing();

            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the compensation identifiers from a sensor.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <returns>The enumeration of compensation identifier available on this sensor</returns>
        public IEnumerable<int> GetCompensationIds(Sensor sensor)
        {
            SensorConfiguration sensorConfiguration = SensorLibrary.LoadSensorConfiguration(sensor.StringId);
            List<int> ids = new List<int>();

            foreach (var parameterConfiguration in sensorConfiguration.ParameterConfigurationList.Values)
            {
                ids.AddRange(parameterConfiguration.CompensationConfigurationList.Select(x => x.Value.Id));
            }

            // Parameters of one sensor may share a compensation, so duplicate ids are removed.
            IEnumerable<int> overallCompensation = ids.Distinct();
            return overallCompensation;
        }
        #endregion

        #region Events management
        /// <summary>
        /// Called when a start refresh operation has been requested.
        /// </summary>
        private void OnStartRefreshing()
        {
            if (this.StartRefreshingRequested != null)
            {
                this.StartRefreshingRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when a stop refresh operation has been requested.
        /// </summary>
        private void OnStopRefreshing()
        {
            if (this.StopRefreshingRequested != null)
            {
                this.StopRefreshingRequested(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Gets a compensation from a sensor and a compensation identifier
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="compensationId">The compensation id</param>
        /// <returns>The compensation</returns>
        private Compensation GetCompensation(Sensor sensor, int compensationId)
        {
            SensorConfiguration sensorConfiguration = SensorLibrary.LoadSensorConfiguration(sensor.StringId);
            // Starts at zero so an id the sensor does not list returns 0. Only the first parameter
            // listing the id contributes its flag.
            var overallCompensation = Compensation.None;

            foreach (var parameterConfiguration in sensorConfiguration.ParameterConfigurationList)
            {
                var categorizedCompensation =
                    parameterConfiguration.Value.CompensationConfigurationList
                    .Where(x => x.Value.Id == compensationId);
                if (categorizedCompensation.Count() != 0)
                {
                    overallCompensation |= categorizedCompensation.First().Key;
                    break;
                }
            }

            return overallCompensation;
        }

        /// <summary>
        /// Gets the combined compensations from a list of compensation identifier.
        /// </summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="compensationIds">The compensation identifiers.</param>
        /// <returns>The combined compensations.</returns>
        public Compensation GetCompensations(Sensor sensor, IEnumerable<int> compensationIds)
        {
            // Null or empty ids give 0, meaning no compensation. The flags are ORed, so ids
            // resolving to 1 and 4 give 5.
            var overallCompensation = Compensation.None;

            if (compensationIds != null)
            {
                foreach (int compensationId in compensationIds)
                {
                    overallCompensation |= this.GetCompensation(sensor, compensationId);
                }
            }

            return overallCompensation;
        }
        #endregion

        #region Functions to test
        /// <summary>
        /// Changes the range.
        /// </summary>
        /// <param name="sensor">The sensor</param>
        /// <param name="parameter">The parameter</param>
        /// <param name="range">The range</param>
        public bool ChangeRange(Sensor sensor, Parameter parameter, Range range)
        {
            return this.sensorManager.ChangeRange(sensor, parameter, range);
        }

        /// <summary>
        /// Sets the moving average.
        /// </summary>
        /// <param name="movingAverage">The moving average.</param>
        public bool SetMovingAverage(ushort movingAverage)
        {
            // Starts false, so an empty sensor list returns false and leaves MovingAverage
            // unchanged. Sensors is null until Initialise has run.
            bool returnOperation = false;
            foreach (Sensor sensor in this.Sensors)
            {
                returnOperation = this.sensorManager.SetMovingAverage(sensor, movingAverage);
                // Stops at the first failing sensor. Earlier sensors keep the new value while
                // MovingAverage keeps the old one.
                if (!returnOperation)
                    break;
            }
            if (returnOperation) { this.MovingAverage = movingAverage; }
            return returnOperation;
        }
        #endregion

		public void StartLogging(string fileName, IDictionary<Sensor, IEnumerable<Parameter>> parametersToLog)
		{
            // The caller's dictionary is kept as is and Log iterates it on every call. Changing it
            // after StartLogging would move values out of line with the header already written.
            this.parametersToLog = parametersToLog;

            // determiner pour chaque sensor et chaque parameter la configuration
            this.parameterConfigurationToLog = new Dictionary<Sensor, Dictionary<Parameter, ExtendedParameterConfiguration>>();
            Dictionary<Parameter, ExtendedParameterConfiguration> parameterToUnit = new Dictionary<Parameter, ExtendedParameterConfiguration>();

            // list of sensor + parameters identifications passed to the log.
            List<string[]> listIdentification = new List<string[]>();

            foreach (var curSensor in parametersToLog)
            {
                // A fresh map per sensor keeps each sensor's extended parameters separate.
                parameterToUnit = new Dictionary<Parameter, ExtendedParameterConfiguration>();

                foreach (var curParameter in curSensor.Value)
                {
                    ParameterConfiguration curConfiguration = SensorLibrary.LoadSensorConfiguration(curSensor.Key.StringId).ParameterConfigurationList[curParameter];

                    List<string> val = new List<string>();
                    val.Add(curSensor.Key.SerialNumber);

                    // firmWare
                    string firmWare = curSensor.Key.Firmware + "." + curSensor.Key.FirmwareRevision.ToString("00");

                    // determiner le nom correct en fonction de la version soft
                    Version key = curConfiguration.NameList.Where(x => x.Key <= Version.Parse(firmWare)).Max((x) => x.Key);
                    // key is the highest NameList version not above the firmware version. For
                    // example, if Firmware is 3 and FirmwareRevision is 7, this parses "3.07" as
                    // 3.7 and picks 3.2 out of 1.0, 3.2 and 4.0. If no entry qualifies, Max
                    // returns null for this reference type.
                    string parameterName = curConfiguration.NameList[key];
                    val.Add(parameterName);

                    // si csv extended
                    if (curConfiguration.Extended)
                    {
                        // extended param
                        key = curConfiguration.extendedConfiguration.UnitList.Where(x => x.Key <= Version.Parse(firmWare)).Max((x) => x.Key);
                        val.Add(curConfiguration.extendedConfiguration.UnitList[key]);
                        // dictionnaire de unit pour parrcourir plus tard
                        parameterToUnit.Add(curParameter, curConfiguration.extendedConfiguration);
                    }
                    else
                        val.Add(curSensor.Key.ParameterUnits[(int)curParameter]); // parrameter standard

                    // pour status
                    List<string> valStatus = new List<string>();
                    valStatus.Add(curSensor.Key.SerialNumber);
                    valStatus.Add(parameterName);
                    valStatus.Add(Translate.UI_StatusHeader);

                    // Each parameter adds two header entries, one for the value and one for its
                    // status.
                    listIdentification.Add(val.ToArray());
                    listIdentification.Add(valStatus.ToArray());

                }
                // Holds only the extended parameters of this sensor. Log treats presence in this
                // map as "read from the extended arrays" and absence as "read from Measures".
                this.parameterConfigurationToLog.Add(curSensor.Key, parameterToUnit);
            }

            RealTimeLog.Initialise(fileName, listIdentification);
            this.IsLogging = true;
		}

        public void StopLogging()
        {
            RealTimeLog.Finalise();

            this.IsLogging = false;
        }

        /// <summary>
        /// Writes one measure and one status per logged parameter. It walks parametersToLog in the
        /// same order StartLogging used to build the header, so each value lands under its own
        /// column.
        /// </summary>
        public void Log()
        {
            // Fetch the data from the model
            List<float> measures = new List<float>();
            List<byte> status = new List<byte>();

            foreach (var curSensor in this.parametersToLog)
            {
                foreach (var curParameter in curSensor.Value)
                {
                    // si extended trouve le bon parameter
                    if (this.parameterConfigurationToLog[curSensor.Key].Where(x => x.Key.Equals(curParameter)).Count() != 0)
                    {
                        // The stored status address is shifted down by 111 to index the sensor's
                        // extended arrays. The same index reads both the value and its status, so
                        // the two lists stay the same length.
                        int adress = this.parameterConfigurationToLog[curSensor.Key].Where(x=>x.Key.Equals(curParameter)).FirstOrDefault().Value.statusAdress - 111; 
                        measures.Add(curSensor.Key.ExtendedParametersValues[adress]);
                        status.Add((byte)curSensor.Key.ExtendedParametersStatus[adress]);
                    }
                    else
                    { 
                        // The parameter's enum value is used as the index into the sensor's
                        // measure and status arrays.
                        measures.Add(curSensor.Key.Measures[(int)curParameter]);
                        status.Add((byte)curSensor.Key.MeasureStatus[(int)curParameter]);
                    }
                }

            }
            // Write into the file
            try
            {
                RealTimeLog.Write(measures.ToArray(), status.ToArray());
            }
            catch (Exception ex)
            {
                // Write failures are reported as information and not rethrown, so later Log calls
                // still try to write.
                this.OnErrorOccurred(new ErrorEventArgs(ex.Message, Severity.Information, (int)eventID.Error_RealTimeException));
            }
        }

		#region IDisposable Members

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Makes repeated calls do nothing. With disposing false, only the flag is set.
			if (!disposed)
			{
				if (disposing)
				{
                    // Finalises the log file before refreshing is told to stop.
                    this.StopLogging();

                    this.OnStopRefreshing();
				}
                disposed = true;
			}
		}
		#endregion
    }
}
