/*
 * Backs the screen that shows one calibration log entry. Edit must run first: under a progress
 * form it loads the sensor's library configuration, reads each step result through SensorManager,
 * picks the range to show and raises EditRequested only on success. The unit getters and
 * GetRangeDescription use what Edit stored. Load and ChangeSiteName write for the same entry index
 * and raise their close event only when the write succeeds. Errors from the progress run are
 * forwarded through ErrorOccurred, while SensorManager reports its own failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Holds one entry of a parameter's calibration log: its information, the range it was made
    /// on and the result of each step.
    /// </summary>
    internal class LogModel : ILogModel
    {
        private SensorManager sensorManager;
        private Sensor editedSensor;
        private Parameter parameter;
        /// <summary>
        /// Log index given to Edit and reused by Load and ChangeSiteName.
        /// </summary>
        private int index;
        /// <summary>
        /// Range chosen by Edit; the unit getters depend on it.
        /// </summary>
        private Range range;
        private RangeConfiguration rangeConfiguration;

        public event EventHandler CloseRequested;
        public event EventHandler EditRequested;
        public event EventHandler CloseAndRefreshRequested;
        public event EventHandler CloseAndLoadRequested;
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        public LogModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;
            this.CalibrationResultList = new List<CalibrationResult>();
        }

        public CalibrationInformation CalibrationInformation { get; private set; }

        public IList<CalibrationResult> CalibrationResultList { get; private set; }

        public CalibrationType CalibrationType { get; private set; }

        public DryWeightStatus DryWeightStatus { get; private set; }

        public string SensorName { get; private set; }

        public string ParameterName { get; private set; }

        /// <summary>
        /// The entry's range is the first one whose steps are all calibrated at that log index; of
        /// ranges with the same non-postponable steps, the last one stands, as on the parameter
        /// screen. Its step results fill CalibrationResultList.
        /// </summary>
        public bool Edit(Sensor sensor, Parameter parameter, CalibrationInformation calibrationInformation, int index)
        {
            bool success = false;
            this.editedSensor = sensor;
            this.parameter = parameter;
            this.index = index;
            // A null information is replaced by a fresh one for this index, so
            // CalibrationInformation is set after Edit.
            this.CalibrationInformation = calibrationInformation ?? new CalibrationInformation(index);
            this.CalibrationResultList.Clear();
            // Reset so that a repeated Edit takes its first visited range as fallback again
            // instead of keeping the previous entry's range.
            this.rangeConfiguration = null;

            IProgressable progressForm = FactoryProvider.ViewFactory.CreateInitialisationProgressForm();
            progressForm.SetTitle(Translate.Main_LoadingLogDetailMessage);
            ProgressManager progressManager = new ProgressManager(progressForm);
            // Errors raised during Run reach this model's listeners through OnErrorOccurred.
            progressManager.ErrorOccurred += (x, y) => { OnErrorOccurred(y); };
            progressManager.Run(() =>
            {
                SensorConfiguration configuration = SensorLibrary.LoadSensorConfiguration(sensor.StringId);
                ParameterConfiguration parameterConfiguration = configuration.ParameterConfigurationList[parameter];
                this.SensorName = configuration.Description;
                this.CalibrationType = parameterConfiguration.CalibrationType;

                // Example: Firmware "2" and revision 5 give "2.05", which Version.Parse reads as
                // 2.5; with name keys 2.0 and 2.10, 2.10 is above 2.5, so the name under 2.0 is
                // used.
                string firmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");
                Version name = parameterConfiguration.NameList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);
                this.ParameterName = parameterConfiguration.NameList[name];

                progressManager.UpdateMessage(Translate.Main_LoadingCalibrationResultsMessage);
                // Postponable steps are left out both when ranges are compared and when results
                // are read.
                Func<RangeConfiguration, IEnumerable<StepConfiguration>> steps = x => x.StepConfigurationList.Where(y => !y.IsPosponable);
                List<KeyValuePair<Range, RangeConfiguration>> ranges = parameterConfiguration.RangeConfigurationList.ToList();
                // A range is kept only if no later range has the same step sequence; with ranges
                // A, B and C where A and C match, B and then C are visited.
                foreach (KeyValuePair<Range, RangeConfiguration> rangeConfiguration in ranges.Where((x, i) => !ranges.Skip(i + 1).Any(y => steps(y.Value).SequenceEqual(steps(x.Value)))))
                {
                    List<CalibrationResult> results = new List<CalibrationResult>();
                    foreach (StepConfiguration step in steps(rangeConfiguration.Value))
                    {
                        CalibrationResult result;
                        success = this.sensorManager.GetCalibrationResult(sensor, index, step.ReferenceConfiguration.Reference, step.CoefficientConfiguration.Coefficient, out result);
                        if (!success)
                        {
                            // A failed read ends the whole run with success false, so Edit returns
                            // false without raising EditRequested.
                            return;
                        }
                        results.Add(result);
                    }
                    // All is true on an empty list, so a range without non-postponable steps
                    // counts as calibrated.
                    bool calibrated = results.All(x => x.CoefficientStatus.Is(CoefficientStatus.IsCalibrated));
                    // Example: B has one uncalibrated step and C has none, so C replaces B and the
                    // loop stops; if both had one, B, the first visited, would stay.
                    if (this.rangeConfiguration == null || calibrated)
                    {
                        this.range = rangeConfiguration.Key;
                        this.rangeConfiguration = rangeConfiguration.Value;
                        // This replaces the list object instead of filling the one cleared above,
                        // so a reference taken before Edit still points to the emptied list.
                        this.CalibrationResultList = results;
                    }
                    if (calibrated)
                    {
                        break;
                    }
                }

                this.DryWeightStatus = DryWeightStatus.Unknown;
                // The first postponable step across all ranges is used, not only in the chosen
                // range.
                StepConfiguration postponableStep = parameterConfiguration.RangeConfigurationList.Values.SelectMany(x => x.StepConfigurationList).FirstOrDefault(x => x.IsPosponable);
                if (this.CalibrationType == CalibrationType.Site && postponableStep != null)
                {
                    progressManager.UpdateMessage(Translate.Main_LoadingDryWeightStatusMessage);
                    DryWeightStatus status;
                    // This result overwrites the success of the step reads.
                    success = this.sensorManager.GetDryWeightStatus(sensor, index, postponableStep.CoefficientConfiguration.Coefficient, out status);
                    this.DryWeightStatus = status;
                }
            });

            // success stays false when no step was read and no dry-weight read ran, for example
            // when every step is postponable on a non-site calibration.
            if (success && EditRequested != null)
            {
                EditRequested(this, EventArgs.Empty);
            }
            return success;
        }

        public string GetRangeDescription()
        {
            // rangeConfiguration is set only by Edit's loop; before that it is null.
            return this.rangeConfiguration.Comment;
        }

        public string GetReferenceUnit(Reference reference)
        {
            // Units follow the range Edit chose, not the sensor's present range.
            return Tools.GetReferenceUnit(this.editedSensor, this.parameter, this.range, reference);
        }

        public string GetCoefficientUnit(Coefficient coefficient)
        {
            return Tools.GetCoefficientUnit(this.editedSensor, this.parameter, this.range, coefficient);
        }

        /// <summary>
        /// Makes this entry the calibration in use, then the parameter screen reloads its current
        /// coefficients.
        /// </summary>
        public bool Load()
        {
            // The index is the one stored by Edit.
            bool success = this.sensorManager.LoadCalibrationIndex(this.editedSensor, this.parameter, this.index);
            if (success && CloseAndRefreshRequested != null)
            {
                CloseAndRefreshRequested(this, EventArgs.Empty);
            }
            return success;
        }

        /// <summary>
        /// Renames the entry's site, then the parameter screen reloads its log.
        /// </summary>
        public bool ChangeSiteName(string newSiteName)
        {
            // Writes the name for the entry index stored by Edit.
            bool success = this.sensorManager.SetSiteName(this.editedSensor, this.index, newSiteName);
            if (success && CloseAndLoadRequested != null)
            {
                CloseAndLoadRequested(this, EventArgs.Empty);
            }
            return success;
        }

        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void OnErrorOccurred(ErrorEventArgs error)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, error);
            }
        }
    }
}
