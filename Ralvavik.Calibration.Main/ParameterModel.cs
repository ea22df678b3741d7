using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// The parameter model.
    /// </summary>
    internal class ParameterModel : IParameterModel
    {
        #region Fields

        /// <summary>
        /// Posts through operation reach the synchronization context that was current when this
        /// model was constructed, so EditRequested, CalibrationInformationAdded and
        /// LoadCurrentCalibrationRequested fire there rather than on the ProgressManager worker.
        /// </summary>
        private SensorManager sensorManager;
        private bool disposed;
        private AsyncOperation operation;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterModel"/> class.
        /// </summary>
        /// <param name="sensorManager">
        /// The sensor manager.
        /// </param>
        public ParameterModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
            // CreateOperation captures SynchronizationContext.Current, so the model should be
            // constructed on the UI thread for its events to reach form handlers on that thread.
            operation = AsyncOperationManager.CreateOperation(null);
            CalibrationInformationList = new List<CalibrationInformation>();
            CurrentCalibrationResults = new List<CurrentCalibrationResult>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the edited sensor.
        /// </summary>
        /// <value>
        /// The edited sensor.
        /// </value>
        public Sensor EditedSensor { get; private set; }

        /// <summary>
        /// Gets the edited parameter.
        /// </summary>
        /// <value>
        /// The edited parameter.
        /// </value>
        public Parameter EditedParameter { get; private set; }

        /// <summary>
        /// Gets the name of the parameter.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string ParameterName { get; private set; }

        /// <summary>
        /// Gets the type of the calibration.
        /// </summary>
        /// <value>
        /// The type of the calibration.
        /// </value>
        public CalibrationType CalibrationType { get; private set; }

        /// <summary>
        /// Gets the calibration information list.
        /// </summary>
        /// <value>
        /// The calibration information list.
        /// </value>
        public IList<CalibrationInformation> CalibrationInformationList { get; private set; }

        /// <summary>
        /// Gets the current calibration results.
        /// </summary>
        /// <value>
        /// The current calibration results.
        /// </value>
        public IList<CurrentCalibrationResult> CurrentCalibrationResults { get; private set; }

        /// <summary>
        /// Gets the index of the current calibration.
        /// </summary>
        /// <value>
        /// The index of the current calibration.
        /// </value>
        public int CurrentCalibrationIndex { get; private set; }

        /// <summary>
        /// Gets the parameter configuration.
        /// </summary>
        /// <value>
        /// The parameter configuration.
        /// </value>
        public ParameterConfiguration parameterConfig { get; private set; }
        /// <summary>
        /// Gets the unit.
        /// </summary>
        /// <value>
        /// The unit.
        /// </value>
        public string Unit
        {
            get
            {
                // parameterConfig and EditedSensor are only set by Edit, so reading Unit before
                // Edit has run fails.
                if (parameterConfig.Extended)
                {
                    // Builds a version string such as Firmware "2" and revision 5 giving "2.05",
                    // which Version.Parse reads as 2.5; revision 10 gives 2.10, which compares
                    // above 2.5.
                    string firmware = EditedSensor.Firmware + "." + EditedSensor.FirmwareRevision.ToString("00");
                    // Picks the newest unit entry whose key is at or below the firmware version.
                    // With keys 1.0 and 2.3 and firmware 2.5, the 2.3 entry is used. UnitList
                    // needs at least one key at or below the firmware version.
                    var version = parameterConfig.extendedConfiguration.UnitList
                        .Where(x => x.Key <= System.Version.Parse(firmware)).Max(x => x.Key);

                    return parameterConfig.extendedConfiguration.UnitList[version];

                }
                return EditedSensor.ParameterUnits[(int)EditedParameter];
            }

        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Detail calibration.
        /// </summary>
        /// <param name="index">
        /// The index.
        /// </param>
        public void DetailCalibration(int index)
        {
            Console.WriteLine("DetailCalibration {0}", index);
            if (DetailCalibrationRequested != null)
            {
                DetailCalibrationRequested(this, new IndexEventArgs(index));
            }
        }

        /// <summary>
        /// Close.
        /// </summary>
        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the status description.
        /// </summary>
        /// <param name="range">
        /// The range.
        /// </param>
        /// <returns>
        /// The status description.
        /// </returns>
        public string GetStatusDescription(Range range)
        {
            // The sensor configuration is loaded again on every call. range must be a key in the
            // edited parameter's range list.
            var sensorConfiguration = SensorLibrary.LoadSensorConfiguration(EditedSensor.StringId);
            
            return sensorConfiguration.ParameterConfigurationList[EditedParameter].RangeConfigurationList[range]
                                      .Comment;
        }

        /// <summary>
        /// The edit.
        /// </summary>
        /// <param name="sensor">
        /// The sensor.
        /// </param>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        /// <returns>
        /// The is edit success.
        /// </returns>
        public bool Edit(Sensor sensor, Parameter parameter)
        {
            bool success = false;
            var progressable = FactoryProvider.ViewFactory.CreateInitialisationProgressForm();
            progressable.SetTitle(Ralvavik.Resources.Translate.Main_LoadingParameterDetailMessage);
            var progressManager = new ProgressManager(progressable);
            progressManager.ErrorOccurred += (x, y) => { OnErrorOccurred(y); };
            progressManager.Run(() =>
                {
                    progressManager.UpdateMessage(Ralvavik.Resources.Translate.Main_InitialisationMessage);
                    EditedSensor = sensor;
                    EditedParameter = parameter;
                    // This local shadows the parameterConfig property until it is assigned below;
                    // Unit, SetOffset and SetSlope read the property.
                    var parameterConfig = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList[parameter];
                    CalibrationType = parameterConfig.CalibrationType;

                    string firmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");
                    // Uses the same firmware-version lookup as Unit: the largest name key not
                    // above the sensor's version.
                    var name = parameterConfig.NameList
                        .Where(x => x.Key <= System.Version.Parse(firmware)).Max(x => x.Key);

                    ParameterName = parameterConfig.NameList[name];

                    this.parameterConfig = parameterConfig;
                    CalibrationInformationList.Clear();

                    progressManager.UpdateMessage(Ralvavik.Resources.Translate.Main_ViewInitialisationMessage);
                    // EditRequested is posted before any history entry, so the view exists before
                    // the CalibrationInformationAdded posts queued after it.
                    operation.Post(
                        (x) =>
                        {
                            if (EditRequested != null)
                            {
                                EditRequested(this, EventArgs.Empty);
                            }
                        },
                        null);

                    progressManager.UpdateMessage(Ralvavik.Resources.Translate.Main_LoadingCurrentCalibrationMessage);
                    // The history log is read only when the current calibration loaded.
                    success = InternalLoadCurrentCalibration();
                    if (success)
                    {
                        // Reads history entries 1 to 10. A failed read skips only that entry, and
                        // success stays the result of the current calibration load.
                        for (int index = 1; index <= 10; index++)
                        {
                            progressManager.UpdateMessage(Ralvavik.Resources.Translate.Main_LoadingCalibrationLogIndexMessage + index.ToString());
                            string date;
                            string operatorName;
                            string siteName;
                            bool read = sensorManager.GetCalibrationInformation(EditedSensor, EditedParameter, index, out date, out operatorName, out siteName);
                            if (read)
                            {
                                // This variable is declared inside the loop body, so each posted
                                // callback captures its own entry, not the last one.
                                var calibrationInformation = new CalibrationInformation(index, date, siteName, operatorName);
                                CalibrationInformationList.Add(calibrationInformation);
                                operation.Post(
                                    (x) =>
                                    {
                                        if (CalibrationInformationAdded != null)
                                        {
                                            CalibrationInformationAdded(
                                                this, new CalibrationInformationEventArgs(calibrationInformation));
                                        }
                                    },
                                    null);
                            }
                        }
                    }
                });

            return success;
        }

        /// <summary>
        /// The reload.
        /// </summary>
        /// <returns>
        /// The is reload success.
        /// </returns>
        public bool Reload()
        {
            // Reuses the sensor and parameter from the last Edit, so Edit must have run first.
            return Edit(EditedSensor, EditedParameter);
        }

        /// <summary>
        /// Sets the default factory coefficients.
        /// </summary>
        /// <returns>
        /// The set default factory coefficients.
        /// </returns>
        public bool SetDefaultFactoryCoefficients()
        {
            return sensorManager.SetDefaultFactoryCoefficients(EditedSensor, EditedParameter);
        }



        /// <summary>
        /// Loads current calibration.
        /// </summary>
        /// <returns>
        /// The load current calibration.
        /// </returns>
        public bool LoadCurrentCalibration()
        {
            bool success = false;
            var progressable = FactoryProvider.ViewFactory.CreateInitialisationProgressForm();
            progressable.SetTitle(Ralvavik.Resources.Translate.Main_LoadingParameterDetailMessage);
            var progressManager = new ProgressManager(progressable);
            progressManager.ErrorOccurred += (x, y) => { OnErrorOccurred(y); };
            progressManager.Run(() =>
            {
                
                progressManager.UpdateMessage(Ralvavik.Resources.Translate.Main_LoadingCurrentCalibrationMessage);
                success = InternalLoadCurrentCalibration();
            });

            return success;
        }

        /// <summary>
        /// Internals the load current calibration.
        /// </summary>
        /// <returns>
        /// The is Internal load success.
        /// </returns>
        private bool InternalLoadCurrentCalibration()
        {
            bool success = false;
            // Results are cleared first. If a read fails part way, results already added stay in
            // the list and no LoadCurrentCalibrationRequested is posted.
            CurrentCalibrationResults.Clear();
            int index;
            success = sensorManager.GetCurrentCalibrationIndex(EditedSensor, EditedParameter, out index);
            if (success)
            {
                CurrentCalibrationIndex = index;
                var parameterConfig = SensorLibrary.LoadSensorConfiguration(EditedSensor.StringId).ParameterConfigurationList[EditedParameter];
                
                // Ranges whose non-postponable steps match, as judged by the steps' own equality,
                // show the same coefficients. For each such group, only the last range in list
                // order is kept. Later duplicates are found by excluding the pairs already seen.
                IDictionary<Range, RangeConfiguration> seen = new Dictionary<Range, RangeConfiguration>();
                foreach (var rangeConfiguration in parameterConfig.RangeConfigurationList)
                {
                    bool skip = false;
                    seen.Add(rangeConfiguration);
                    foreach (var laterRangeConfiguration in parameterConfig.RangeConfigurationList.Where(x => !(seen.Contains(x))))
                    {
                        // skip is set when any later range has a matching step sequence, so the
                        // current range defers to that later range.
                        if (rangeConfiguration.Value.StepConfigurationList.Where(x => !x.IsPosponable).SequenceEqual(laterRangeConfiguration.Value.StepConfigurationList.Where(x => !x.IsPosponable))) 
                            skip = true;
                    }
                    if (skip)
                    {
                        continue;
                    }  
                    
                    var values = new List<float>();
                    var units = new List<string>();
                    var statuses = new List<CoefficientStatus>();

 
                    // values, units and statuses stay parallel: one entry per non-postponable
                    // step, in step order.
                    foreach (var stepConfiguration in rangeConfiguration.Value.StepConfigurationList.Where(x => !x.IsPosponable))
                    {
                        float value;
                        CoefficientStatus status;
                        success = sensorManager.GetCurrentCalibrationResult(
                            EditedSensor, stepConfiguration.CoefficientConfiguration.Coefficient, out value, out status);
                        // When the current coefficient was read, its status is Default and the
                        // parameter is editable, the factory value replaces the current value. The
                        // status list still records the current status.
                        if (success && status.Is(CoefficientStatus.Default) && parameterConfig.IsEditable)
                        {
                            success = sensorManager.GetFactoryCalibrationResult(
                                EditedSensor, stepConfiguration.CoefficientConfiguration.Coefficient, out value);
                        }
                        string unit = stepConfiguration.CoefficientConfiguration.Unit;

                        // This checks the current read, or the factory read when that one ran. A
                        // failure here ends the step loop, and the check below ends the range
                        // loop.
                        if (!success)
                        {
                            break;
                        }

                        values.Add(value);
                        units.Add(unit);
                        statuses.Add(status);
                    }   
                    if (!success)
                    {
                        break;
                    }
                    var currentCalibrationResult = new CurrentCalibrationResult(
                       rangeConfiguration.Key, values, units, statuses);
                    CurrentCalibrationResults.Add(currentCalibrationResult);
                }
            }
            // With no ranges, or with every range skipped, success keeps the index read's result
            // and an empty result list is announced.
            if (success)
            {
                operation.Post(
                    (x) =>
                    {
                        if (LoadCurrentCalibrationRequested != null)
                        {
                            LoadCurrentCalibrationRequested(this, EventArgs.Empty);
                        }
                    },
                    null);
            }
            return success;
        }

        /// <summary>
        /// The on error occurred.
        /// </summary>
        /// <param name="error">
        /// The error.
        /// </param>
        private void OnErrorOccurred(ErrorEventArgs error)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, error);
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (operation != null)
                    {
                        // OperationCompleted ends the captured operation. operation is null
                        // afterwards, so Edit and the load methods must not post after disposal.
                        operation.OperationCompleted();
                        operation = null;
                    }
                }

                disposed = true;
            }
        }

        #region SetPoint Methods
        /// <summary>
        /// Sets the offset.
        /// </summary>
        /// <param name="referenceValue">
        /// The reference value.
        /// </param>
        /// <returns>
        /// The is set offset success.
        /// </returns>
        public bool SetOffset(float referenceValue)
        {
            bool success = true;
            // Offset always uses step 0 of the first range in the configuration's enumeration
            // order. Unlike the load path, this index counts postponable steps too.
            var firstStep =
                parameterConfig.RangeConfigurationList.ElementAt(0).Value.StepConfigurationList[0];
            success = sensorManager.ValidateStep(
                EditedSensor, firstStep.CoefficientConfiguration.Coefficient, 
                firstStep.ReferenceConfiguration.Reference, referenceValue);

            // "Calsens Param" is passed as the calibration's commentary text. Only a validated
            // step is committed.
            if (success)
                success = sensorManager.ValidateCalibration(
                    EditedSensor, this.EditedParameter, "Calsens Param");

            return success;

        }
        /// <summary>
        /// Sets the slope.
        /// </summary>
        /// <param name="referenceValue">
        /// The reference value.
        /// </param>
        /// <returns>
        /// The is set slope success.
        /// </returns>
        public bool SetSlope(float referenceValue)
        {
            bool success = true;
            var firstStep = 
                parameterConfig.RangeConfigurationList.ElementAt(0).Value.StepConfigurationList[1];
            success = sensorManager.ValidateStep(
                EditedSensor, firstStep.CoefficientConfiguration.Coefficient, 
                firstStep.ReferenceConfiguration.Reference, referenceValue);

            if (success)
                success = sensorManager.ValidateCalibration(
                    EditedSensor, this.EditedParameter, "Calsens Param");

            return success;
        }

        #endregion SetPoint Methods
        #endregion Methods

        #region Events

        /// <summary>
        /// Occurs when calibration information added.
        /// </summary>
        public event EventHandler<CalibrationInformationEventArgs> CalibrationInformationAdded;

        /// <summary>
        /// Occurs when close requested.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Occurs when detail calibration requested.
        /// </summary>
        public event EventHandler<IndexEventArgs> DetailCalibrationRequested;

        /// <summary>
        /// Occurs when edit requested.
        /// </summary>
        public event EventHandler EditRequested;

        /// <summary>
        /// Occurs when load current calibration requested.
        /// </summary>
        public event EventHandler LoadCurrentCalibrationRequested;

        /// <summary>
        /// Occurs when an error occurs.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        #endregion Events
    }
}
