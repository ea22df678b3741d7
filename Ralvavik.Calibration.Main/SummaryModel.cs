/*
 * Builds a calibration summary for one sensor, parameter and range, and then lets the caller
 * validate it, reject it or take measures. Summarise stores the sensor, site and compensation
 * settings in fields, reads one calibration result per step from the SensorManager, and keeps the
 * qualifying results in CalibrationResultList. Later calls such as ValidateCalibration,
 * TakeMeasures and the unit lookups read those fields, so Summarise must run first. Listeners
 * learn of progress only through the three events.
 */
using Ralvavik.Sensors;
namespace Ralvavik.Calibration.Main
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class SummaryModel : ISummaryModel
    {
        #region Fields

        // Allow to manage all available sensors for a specified interface
        private SensorManager sensorManager;

        /// <summary>
        /// Kept from Summarise so ValidateCalibration can pass it to the SensorManager.
        /// </summary>
        private string operatorName;

        /// <summary>
        /// Found in Summarise by matching the ParameterConfiguration Id against the sensor's loaded
        /// configuration; used by the unit lookups and validation.
        /// </summary>
        private Parameter parameter;

        /// <summary>
        /// Both compensation fields are stored by Summarise and only forwarded to TakeMeasures.
        /// </summary>
        private Compensation compensations;
        private IDictionary<Compensation,float> compensationList;

        /// <summary>
        /// Written to the sensor by ValidateCalibration, and only for Site calibrations.
        /// </summary>
        private string siteName;
        private int siteIndex;

        #endregion

        #region Events and delegates

#pragma warning disable 0069
        public event EventHandler SummariseRequested;
        public event EventHandler CloseRequested;
        public event EventHandler NextSummaryRequested;
#pragma warning restore 0069

        #endregion

        #region Construction and finalization

        /// <summary>
        /// The SensorManager passed here does all sensor reads and writes for this model.
        /// </summary>
        public SummaryModel(SensorManager sensorManager)
        {
            this.sensorManager = sensorManager;

            this.CalibrationResultList = new List<CalibrationResult>();
        }

        #endregion

        #region Methods

        // IModel interface

        public Sensor EditedSensor { get; private set; }

        public ParameterConfiguration ParameterConfiguration { get; private set; }

        public IList<CalibrationResult> CalibrationResultList { get; private set; }

        public Range Range { get; private set; }

        public void Close()
        {
            if (CloseRequested != null)
                CloseRequested(this, EventArgs.Empty);
        }

        public bool Summarise(
            Sensor              sensor,
            ParameterConfiguration parameterConfiguration,
            Range                  range,
            string                 operatorName,
            int                    siteIndex,
            string                 siteName,
            Compensation           compensations,
            IDictionary<Compensation,float> compensationList)
        {
            bool status = false;

            // Cleared first so results from an earlier summary never mix with this one.
            this.CalibrationResultList.Clear();
            this.compensations = compensations;
            this.compensationList = compensationList;
            this.siteIndex = siteIndex;
            this.siteName = siteName;

            this.EditedSensor = sensor;
            this.operatorName = operatorName;
            this.ParameterConfiguration = parameterConfiguration;
            // First throws if no configuration entry has a matching Id, so Summarise fails with an
            // exception rather than returning false.
            this.parameter = SensorLibrary.LoadSensorConfiguration(this.EditedSensor.StringId).ParameterConfigurationList.Where(x => x.Value.Id == this.ParameterConfiguration.Id).First().Key;
            this.Range = range;

            // Steps whose IsPosponable flag is set are left out of the summary.
            StepConfiguration[] testedStepConfigurationList = ParameterConfiguration.RangeConfigurationList[range].StepConfigurationList.Where(x => x.IsPosponable == false).ToArray();

            // If no step is left, status stays false, so the method returns false and no event is
            // raised.
            foreach (StepConfiguration stepConfiguration in testedStepConfigurationList)
            {
                CalibrationResult calibrationResult;

                status = this.sensorManager.GetCalibrationResult(
                    sensor,
                    0,//not use
                    stepConfiguration.ReferenceConfiguration.Reference,
                    stepConfiguration.CoefficientConfiguration.Coefficient,
                    out calibrationResult);

                if (status)
                {
                    // Optional steps of the configuration with Id 4 are skipped on older firmware.
                    // For example, Firmware "4" with revision 9 gives "4.09", which parses as 4.9
                    // and is below 4.10.0, so the step is skipped. A skipped step leaves status
                    // true.
                    if (stepConfiguration.IsOptional && this.ParameterConfiguration.Id.Equals(4))
                    {
                        string currentFirmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");

                        if (Version.Parse(currentFirmware) < Version.Parse("4.10.0"))
                        {
                            continue;
                        }
                    }

                    // On a Site calibration, a result without DefaultCoefApllied is read again
                    // using the stored site index in place of 0, and this second read sets the
                    // status.
                    if (parameterConfiguration.CalibrationType == CalibrationType.Site &&
                        !calibrationResult.CoefficientStatus.Is(CoefficientStatus.DefaultCoefApllied))
                    {
                        status = this.sensorManager.GetCalibrationResult(
                            sensor,
                            siteIndex,
                            stepConfiguration.ReferenceConfiguration.Reference,
                            stepConfiguration.CoefficientConfiguration.Coefficient,
                            out calibrationResult);
                    }

                    // A result is kept only if DefaultCoefApllied is set. A NoCoef step whose
                    // reference value is infinite or NaN is also kept only when its gross value is
                    // finite. Every other step with that flag is always kept.
                    if (calibrationResult.CoefficientStatus.Is(CoefficientStatus.DefaultCoefApllied) &&
                        (!(stepConfiguration.NoCoef && (float.IsInfinity(calibrationResult.ReferenceValue) || float.IsNaN(calibrationResult.ReferenceValue))) || // ONE POINT AND EXTENDED
                         (!float.IsInfinity(calibrationResult.GrossValue) && !float.IsNaN(calibrationResult.GrossValue))))// NO COEF
                    {
                        this.CalibrationResultList.Add(calibrationResult);
                    }
                }

                // The first failed read ends the loop, and the method returns false with a partial
                // result list.
                if (!status)
                {
                    break;
                }
            }

            // Listeners are told only when every step was read without failure.
            if (status)
            {
                this.OnSummariseRequested();
            }

            return status;
        }

        private void OnSummariseRequested()
        {
            if(SummariseRequested != null)
                SummariseRequested(this, EventArgs.Empty);
        }

        public string GetReferenceUnit(
            Reference           reference)
        {
            // Uses the parameter and range stored by the last Summarise call.
            return Tools.GetReferenceUnit(this.EditedSensor, this.parameter, this.Range, reference );
        }

        public string GetCoefficientUnit(
            Coefficient         coefficient)
        {
            return Tools.GetCoefficientUnit(this.EditedSensor, this.parameter, this.Range, coefficient);
        }

        public bool ValidateCalibration()
        {
            bool status = true;

            if (ParameterConfiguration.CalibrationType == CalibrationType.Site)
            {
                // On Site calibrations, the site name and then the site index are written first.
                // Each write runs only if the one before it succeeded, and general validation runs
                // only after both succeed.
                Parameter parameter = SensorLibrary.LoadSensorConfiguration(this.EditedSensor.StringId).ParameterConfigurationList.Where(x => x.Value.Id == this.ParameterConfiguration.Id).First().Key;

                if(status)
                    status = this.sensorManager.SetSiteName(this.EditedSensor, 0/*not used*/, this.siteName);

                if (status)
                    status = this.sensorManager.SetSiteIndex(this.EditedSensor, this.siteIndex);
            }

            if (status)
            {
                status = this.sensorManager.ValidateCalibration(this.EditedSensor, this.parameter, this.operatorName);
            }

            return status;
        }

        public void NextSummary()
        {
            this.OnNextSummaryRequested();
        }

        /// <summary>
        /// Raises the same event as NextSummary, so listeners cannot tell a rejection apart from
        /// moving on.
        /// </summary>
        public void RejectCalibration()
        {
            this.OnNextSummaryRequested();
        }

        public bool GetMeasures()
        {
            return this.sensorManager.GetMeasures(this.EditedSensor);
        }

        public bool TakeMeasures()
        {
            // Uses the compensation settings stored by the last Summarise call.
            return this.sensorManager.TakeMeasures(this.EditedSensor, this.compensations, this.compensationList);
        }

        public string GetMeasureStatusInformation(Parameter parameter, MeasureStatus measureStatus)
        {
            return Tools.GetMeasureStatusInformation(this.EditedSensor, parameter, measureStatus);
        }

        private void OnNextSummaryRequested()
        {
            if (NextSummaryRequested != null)
                NextSummaryRequested(this, EventArgs.Empty);
        }
        #endregion
    }
}
