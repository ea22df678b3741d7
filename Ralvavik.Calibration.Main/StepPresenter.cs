using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Sensors;
using System.Globalization;

namespace Ralvavik.Calibration.Main
{
    /// <summary>The Presenter class is in charge of the logic when one calibration step performed.</summary>
    internal class StepPresenter
    {
        /// <summary>The model that manages the steps in the calibration process.</summary>
        private IStepModel model;
        /// <summary>The view that allow the customer to interact with the calibration process.</summary>
        private IStepView view;

        /// <summary>The constructor of the class.</summary>
        /// <param name="model">The model associated to the presenter.</param>
        /// <param name="view">The view associated to the presenter.</param>
        public StepPresenter(IStepModel model, IStepView view)
        {
            // The presenter keeps no state of its own beyond these two references; every decision
            // reads the current model state at the time an event fires.
            this.model = model;
            this.view = view;

            // Handlers are attached once here and never removed, so the presenter lives as long as
            // the model and view that raise these events.
            model.StopRefreshingRequested += new EventHandler(model_StopRefreshingRequested);
            model.StartRefreshingRequested += new EventHandler(model_StartRefreshingRequested);

            model.ExecuteCurrentStepRequested += new EventHandler(model_ExecuteStepRequested);
            model.ExecutePostponedStepRequested += new EventHandler(model_ExecutePostponedStepRequested);

            model.InitialiseRequested += new EventHandler(model_InitialiseRequested);

            view.RefreshViewRequested += new EventHandler<SerialNumberEventArgs>(view_RefreshViewRequested);

            view.CloseRequested += new EventHandler(view_CloseRequested);
            view.ValidateStepRequested += new EventHandler(view_ValidateStepRequested);
        }

        /// <summary>The view activates the refreshing process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void model_StartRefreshingRequested(object sender, EventArgs e)
        {
            view.StartRefreshing();
        }

        /// <summary>The view deactivates the refreshing process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void model_StopRefreshingRequested(object sender, EventArgs e)
        {
            view.StopRefreshing();
        }

        /// <summary>The model requests the display of the postponed step.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event parameter.</param>
        private void model_ExecutePostponedStepRequested(object sender, EventArgs e)
        {
            // We initialise the view.
            InitialiseViewInformation();
        }

        /// <summary>The model is going to execute the step.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event parameter.</param>
        private void model_ExecuteStepRequested(object sender, EventArgs e)
        {
            // A step runs only when one of these two flags ends up true; a step that is neither
            // postponable nor optional falls through to redisplaying the view.
            bool executeCurrentStep = false;
            bool confirmation = false;
            string noStepFirmware = "";

            // If the step is postponable.
            if (model.StepConfiguration.IsPosponable == true)
            {
                // We warn the customer about the postponed calibration step.
                view.DisplayWarningMessage(Resources.Translate.Main_PostponedCalibrationQuestion);
                // A postponable step always goes ahead after the warning; the user is not asked to
                // confirm it.
                executeCurrentStep = true;
            }

            // This check runs even for a postponable step, so an optional postponable step may
            // also show a confirmation, but its answer cannot stop execution.
            if (model.StepConfiguration.IsOptional)
            {
                // We ask if the customer really wants to perform the step.
                // The atm pressure calibration exception having status information, if the sensor having the sn
                // with a firmware lower than the firmware for calibrating the atm pressure - we do not make the popup.
                if (model.ParameterConfiguration.Id.Equals(4))
                {
                    // We browse the sensors.
                    foreach (Sensor sensor in model.Sensors)
                    {
                        // We check the firmware.
                        if (Version.Parse(string.Concat(sensor.Firmware, ".", sensor.FirmwareRevision.ToString("00"))) 
                            < Version.Parse("4.10.00"))
                        {
                            // Serial numbers are joined with "; ", giving for example "A1; B2"
                            // when two sensors are below the firmware threshold.
                            noStepFirmware = noStepFirmware.Length == 0 ? sensor.SerialNumber
                                : noStepFirmware + "; " + sensor.SerialNumber;
                        }
                    }

                    // We check if there were such sensors.
                    if (noStepFirmware.Length != 0)
                    {
                        // We warn the customer.
                        view.DisplayInformationMessage(string.Format(
                            CultureInfo.CurrentCulture, Resources.Translate.Main_NoStepFirmware, noStepFirmware));

                        // We will make a final step for every sensor.
                        confirmation = true;
                    }
                    else
                    {
                        // We ask the customer to confirm the calibration.
                        confirmation = this.view.DisplayConfirmationMessage(string.Format(
                                CultureInfo.CurrentCulture, Resources.Translate.Main_OptionalStepQuestion,
                                model.StepConfiguration.CoefficientConfiguration.Information));
                    }
                }
                else
                {
                    // We ask the customer to confirm the calibration.
                    confirmation = this.view.DisplayConfirmationMessage(string.Format(
                            CultureInfo.CurrentCulture, Resources.Translate.Main_OptionalStepQuestion,
                            model.StepConfiguration.CoefficientConfiguration.Information));
                }
            }

            // Parameter 4 jumps straight to the final step, while every other parameter advances
            // one step.
            if (executeCurrentStep || confirmation)
            {
                if (model.ParameterConfiguration.Id.Equals(4))
                {
                    model.ExecuteFinalStep();
                }
                else
                {
                    model.ExecuteNextStep();
                }
            }
            else
            {
                // We initialise the view.
                InitialiseViewInformation();
            }
        }

        /// <summary>Initialises the view : information.</summary>
        private void InitialiseViewInformation()
        {
            // The name is always taken for version 0.0.0, so NameList must hold that key or the
            // indexer throws.
            string parameterName = model.ParameterConfiguration.NameList[Version.Parse("0.0.0")];
            string coefficientInformation = model.StepConfiguration.CoefficientConfiguration.Information;

            float defaultValue = model.StepConfiguration.ReferenceConfiguration.DefaultValue;
            string referenceUnit = model.StepConfiguration.ReferenceConfiguration.Unit;
            string referenceComment = model.StepConfiguration.ReferenceConfiguration.Comment;

            bool isPostponable = model.StepConfiguration.IsPosponable;
            bool isReadOnly = model.StepConfiguration.IsReadOnly;
            
            int stepNumber = this.model.StepNumber;

            // We set the information into the view.
            this.view.SetInformation(parameterName, coefficientInformation, isReadOnly, isPostponable, defaultValue
                , referenceUnit, referenceComment, stepNumber);

            // Postponable steps take no live readings, so refreshing is only started for the
            // others.
            if (model.StepConfiguration.IsPosponable == false)
            {
                // We refresh the sensor related information.
                view.StartRefreshing();
            }
        }

        /// <summary>The model is asking us to initialise the view.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event parameter.</param>
        private void model_InitialiseRequested(object sender, EventArgs e)
        {
            // Stays false unless this is a start calibration with a postponed dry weight and the
            // user agrees to resume.
            bool jumpToPostponedStep = false;

            // The view is reset before sensors are added, so sensors from an earlier run do not
            // remain.
            view.Initialise();

            foreach (Sensor sensor in this.model.Sensors)
            {
                // First() throws if the sensor's configuration has no parameter with this id, so
                // every connected sensor must support the calibrated parameter.
                Parameter parameter = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.
                    Where(x => x.Value.Id == this.model.ParameterConfiguration.Id).First().Key;

                string referenceUnit = "";

                if (this.model.ParameterConfiguration.Extended)
                {
                    string sensorFirmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");

                    // Picks the newest unit entry whose version is not above the sensor firmware;
                    // with entries 0.0.0 and 4.10.00 and firmware "4.05", the 0.0.0 unit is used.
                    // Max throws if no entry is low enough.
                    System.Version version = this.model.ParameterConfiguration.extendedConfiguration.UnitList.Where(
                        x => x.Key <= System.Version.Parse(sensorFirmware)).Max(x => x.Key);

                    referenceUnit = this.model.ParameterConfiguration.extendedConfiguration.UnitList[version];
                }
                else
                {
                    referenceUnit = sensor.ParameterUnits[(int)parameter];
                }
                    
                Dictionary<Parameter, string> measureUnits = new Dictionary<Parameter, string>();

                measureUnits.Add(parameter, referenceUnit);

                // A complement parameter id of -1 or lower means there is none; otherwise its unit
                // is added alongside the main one.
                if (this.model.ParameterConfiguration.ComplementParam > -1)
                {
                    parameter = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.
                        Where(x => x.Value.Id == this.model.ParameterConfiguration.ComplementParam).First().Key;

                    referenceUnit = sensor.ParameterUnits[(int)parameter];

                    measureUnits.Add(parameter, referenceUnit);
                }

                view.AddSensor(sensor.SerialNumber, sensor.Address, measureUnits);
            }

            // If it is a start calibration, we check if some calibrations have been postponed.
            if (this.model.ParameterConfiguration.CalibrationType == CalibrationType.Site)
            {
                // If a calibration was postponed.
                if (model.DryWeightStatus == DryWeightStatus.PostponedCalibration)
                {
                    // We ask if the user wants to resume the calibration.
                    jumpToPostponedStep = view.DisplayConfirmationMessage(Resources.Translate.Main_ContinuePostponedCalibration);
                }
                else if (model.DryWeightStatus == DryWeightStatus.InUse)
                {
                    // We inform the user that the site is already in use.
                    view.DisplayWarningMessage(Resources.Translate.Main_SiteAlreadyInUseInformation);
                }
            }

            // Every path ends by moving the model on, either to the postponed step or to the next
            // one.
            if (jumpToPostponedStep)
            {
                model.JumpToPostponedStep();
            }
            else
            {
                model.ExecuteNextStep();
            }
        }

        /// <summary>The view request the validation of the step.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_ValidateStepRequested(object sender, EventArgs e)
        {            
            // We check if the step can be validated without instability problems.
            bool validated = true;

            // Stability is not checked for postponable steps, since they show no live readings.
            if (model.StepConfiguration.IsPosponable == false)
            {
                foreach (Sensor sensor in this.model.Sensors)
                {
                    bool stable = this.model.IsStable(sensor);
                    if (stable == false)
                    {
                        // One confirmation covers all sensors: the loop stops at the first
                        // unstable one, whatever the answer.
                        validated = view.DisplayConfirmationMessage(Resources.Translate.Main_ConfirmValidationWithUnstableMeasure);
                        break;
                    }
                }
            }

            if (validated == true)
            {
                // The step only advances when the model reports the reference value saved; on
                // failure the view stays on the current step.
                bool saved = this.model.ValidateStep(view.ReferenceValue);
                if (saved == true)
                {
                    // We tell the user that calibration step is successfull.
                    this.view.DisplayInformationMessage(Resources.Translate.Main_StepValidatedMessage);

                    // We manage the next step.
                    this.model.ExecuteNextStep();
                }
            }
        }

        /// <summary>The view request the closure of the calibration process.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_CloseRequested(object sender, EventArgs e)
        {
            model.Close();
        }

        /// <summary>The view request the refresh of the sensor surrounding information.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_RefreshViewRequested(object sender, SerialNumberEventArgs e)
        {
            // We take the sensor corresponding to the serial number within the edited sensors.
            Sensor sensor = this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).FirstOrDefault();
            // Built fresh on every refresh so that only the main and, if set, complement
            // parameters of this sensor are redrawn.
            IDictionary<Parameter, Ralvavik.Sensors.ParameterConfiguration> parameterConfigurationList = new Dictionary<Parameter, Ralvavik.Sensors.ParameterConfiguration>();

            // If the sensor exists.
            if (sensor != null)
            {
                // we refresh the sensor information.
                bool success = this.model.GetMeasures(sensor);

                parameterConfigurationList.Add(SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.
                    Where(x => x.Value.Id == this.model.ParameterConfiguration.Id).First());

                if (this.model.ParameterConfiguration.ComplementParam > -1)
                {
                    parameterConfigurationList.Add(SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList.
                        Where(x => x.Value.Id == this.model.ParameterConfiguration.ComplementParam).First());
                }

                // This counts -1 measures across all sensors, not only the refreshed one, and the
                // next-step action is enabled when at least one is present.
                int count = this.model.Sensors.SelectMany(x => x.Measures).Count(x => x == -1);

                // We send the possibility to continue.
                this.view.EnableNextStepAction(count > 0);

                // On success the next acquisition is requested right after displaying, so each
                // refresh reads the result of the previous request.
                if (success == true)
                {
                    foreach (KeyValuePair<Parameter, Ralvavik.Sensors.ParameterConfiguration> pair in parameterConfigurationList)
                    {
                        float value = sensor.Measures[(int)pair.Key];
                        MeasureStatus measureStatus = sensor.MeasureStatus[(int)pair.Key];

                        string statusInformation = pair.Value.InformationConfigurationList[measureStatus].Comment;

                        bool stable = this.model.IsStable(sensor);

                        // We refresh.
                        this.view.RefreshMeasure(sensor.SerialNumber, value, measureStatus, statusInformation, stable,
                            pair.Key);
                    }

                    // We are starting a new refresh.
                    success = this.model.TakeMeasures(sensor);
                }
                else
                {
                    // Can not get measures from the sensor.
                    string sensorStatusInformation = Resources.Translate.Sensor_CanNotGetMeasures;

                    // for all parameters set in this configuration.
                    foreach (KeyValuePair<Parameter, Ralvavik.Sensors.ParameterConfiguration> pair in
                        parameterConfigurationList)
                    {
                        // On failure every displayed parameter is shown as value 0 with Failure
                        // status and not stable.
                        this.view.RefreshMeasure(sensor.SerialNumber, 0, MeasureStatus.Failure,
                            sensorStatusInformation, false, pair.Key);
                    }
                }
            }
        }
    }
}
