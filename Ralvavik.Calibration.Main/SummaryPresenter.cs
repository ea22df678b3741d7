using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>The Presenter class is in charge of the logic the summary of the calibration is displayed.</summary>
    internal class SummaryPresenter
    {
        /// <summary>The model that based on the sensor value and calibration process - determines if the calibration
        /// must be validated or not.</summary>
        private ISummaryModel model;
        /// <summary>The view that presents the customer the measure of the sensor and the summary of the
        /// calibration process.</summary>
        private ISummaryView view;

        /// <summary>The constructor of the class.</summary>
        /// <param name="model">The model associated to the presenter.</param>
        /// <param name="view">The view associated to the presenter.</param>
        public SummaryPresenter(ISummaryModel model, ISummaryView view)
        {
            // As in the step presenter, the handlers are attached once and kept for the
            // presenter's lifetime.
            this.model = model;
            this.view = view;

            model.SummariseRequested += new EventHandler(model_SummariseRequested);

            view.CloseRequested += new EventHandler(view_CloseRequested);
            view.RejectCalibrationRequested += new EventHandler(view_RejectCalibrationRequested);
            view.ValidateCalibrationRequested += new EventHandler(view_ValidateCalibrationRequested);
            view.RefreshRequested += new EventHandler(view_RefreshRequested);
        }

        /// <summary>The model is asking to display the summary.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event argument.</param>
        private void model_SummariseRequested(object sender, EventArgs e)
        {
            // We compute the strings.
            string description = SensorLibrary.LoadSensorConfiguration(this.model.EditedSensor.StringId).Description;
            byte address = this.model.EditedSensor.Address;
            string serialNumber = this.model.EditedSensor.SerialNumber;

            String sensorFirmware = this.model.EditedSensor.Firmware + "."
                + this.model.EditedSensor.FirmwareRevision.ToString("00");

            // Picks the newest name entry whose version does not exceed the sensor firmware, such
            // as 4.10.00 for firmware "4.12"; Max throws if none qualifies.
            System.Version version = this.model.ParameterConfiguration.NameList.Where(x => x.Key <= System.Version.Parse(sensorFirmware)).Max(x => x.Key);

            string parameterName = this.model.ParameterConfiguration.NameList[version];

            // First() throws when the sensor configuration has no parameter with the calibrated
            // id.
            int parameter = (int)SensorLibrary.LoadSensorConfiguration(this.model.EditedSensor.StringId)
                .ParameterConfigurationList.Where(x => x.Value.Id == this.model.ParameterConfiguration.Id).First().Key;

            string parameterUnit = this.model.EditedSensor.ParameterUnits[parameter];

            // The indexer throws if the model range has no entry in this parameter's range list.
            string rangeInformation = this.model.ParameterConfiguration.RangeConfigurationList[this.model.Range].Comment;

            // We display everything on the view.
            this.view.Summarise(description, address, serialNumber, parameterName, parameterUnit, rangeInformation);

            foreach (CalibrationResult calibrationResult in this.model.CalibrationResultList)
            {
                // We compute the units.
                string referenceUnit = this.model.GetReferenceUnit(calibrationResult.Reference);

                string coefficientUnit = this.model.GetCoefficientUnit(calibrationResult.Coefficient);

                // Results still holding a default coefficient are added with enable set to false.
                bool enable = !Extensions.Is(calibrationResult.CoefficientStatus,
                    CoefficientStatus.Default);

                // We update the view.
                this.view.AddResult(calibrationResult.Description, calibrationResult.ReferenceValue, referenceUnit,
                    calibrationResult.CoefficientValue, calibrationResult.GrossValue, coefficientUnit,
                    calibrationResult.CoefficientStatus, enable);
            }

            // We refresh the sensor related information.
            this.view.StartRefreshing();
        }

        /// <summary>The view request the validation of the calibration process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_ValidateCalibrationRequested(object sender, EventArgs e)
        {
            bool executed = this.model.ValidateCalibration();
            if (executed == true)
            {
                // Refreshing stops only after a successful validation; on failure the summary
                // stays live.
                this.view.StopRefreshing();

                // We tell the user that calibration step is successfull.
                this.view.DisplayInformationMessage(Resources.Translate.Main_ActionSuccessfull);

                model.NextSummary();
            }
        }

        /// <summary>The view request the rejection of the calibration process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_RejectCalibrationRequested(object sender, EventArgs e)
        {
            // Refreshing is stopped before the model changes state, so no refresh runs against a
            // rejected calibration.
            this.view.StopRefreshing();
            this.model.RejectCalibration();
        }

        /// <summary>The view request the ending of the calibration process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_CloseRequested(object sender, EventArgs e)
        {
            this.view.StopRefreshing();
            this.model.Close();
        }

        /// <summary>The view request the refresh of the sensor measure.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_RefreshRequested(object sender, EventArgs e)
        {
            // We refresh the measures.
            bool success = this.model.GetMeasures();

            // The parameter entry is looked up before the success check because both branches use
            // the same sensor configuration.
            KeyValuePair<Parameter, Ralvavik.Sensors.ParameterConfiguration> pair = SensorLibrary.LoadSensorConfiguration(
                this.model.EditedSensor.StringId).ParameterConfigurationList.Where(x => x.Value.Id == this.model.ParameterConfiguration.Id).First();

            if (success == true)
            {
                float value = this.model.EditedSensor.Measures[(int)pair.Key];
                MeasureStatus measureStatus = this.model.EditedSensor.MeasureStatus[(int)pair.Key];

                string statusInformation = this.model.GetMeasureStatusInformation(pair.Key, measureStatus);

                // We refresh.
                this.view.RefreshMeasure(value, measureStatus, statusInformation);

                // We are starting a new refresh.
                success = this.model.TakeMeasures();
            }
            else
            {
                string sensorStatusInformation = Resources.Translate.Sensor_CanNotGetMeasures;
                // A failed read is shown as value 0 with Failure status and no new acquisition is
                // started.
                this.view.RefreshMeasure(0, MeasureStatus.Failure, sensorStatusInformation);
            }
        }
    }
}
