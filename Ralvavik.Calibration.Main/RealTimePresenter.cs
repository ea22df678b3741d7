using System;
using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Sensors;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Implement the presenter of the "CalSens" program.
    /// </summary>
    internal class RealTimePresenter
    {
        /// <summary>
        /// The model of the MVP pattern.
        /// </summary>
        private IRealTimeModel model;

        /// <summary>
        /// The view of the MVP pattern.
        /// </summary>
        private IRealTimeView view;

        /// <summary>
        /// Initialises a new instance of the <see cref="RealTimePresenter" /> class.
        /// </summary>
        /// <param name="model">The <see cref="IRealTimeModel" /> object.</param>
        /// <param name="view">The <see cref="IRealTimeView" /> object.</param>
        public RealTimePresenter(IRealTimeModel model, IRealTimeView view)
        {
            // link the model in the constructor.
            this.model = model;
            // link the view in the constructor.
            this.view = view;

            // recover the events sent by the model and the view.
            // model event requesting the view to initialise itself.
            this.model.InitialiseRequested += new EventHandler(model_InitialiseRequested);
            // view event requesting the view to close.
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            // model event requesting the view to stop refreshing.
            this.model.StopRefreshingRequested += new EventHandler(model_StopRefreshingRequested);
            // model event requesting the view to start refreshing.
            this.model.StartRefreshingRequested += new EventHandler(model_StartRefreshingRequested);
            // view event requesting the apply of a compensation.
            this.view.SetCompensationRequested += new EventHandler<CompensationIdEventArgs>(view_SetCompensationRequested);
            // view event requesting the apply of compensations.
            this.view.ApplyCompensationsRequested += new EventHandler<ApplyCompensationEventArgs>(view_ApplyCompensationsRequested);
            // view event requesting to refresh displayed sensors.
            this.view.RefreshRequested += new EventHandler<SerialNumberEventArgs>(view_RefreshRequested);
            // view event requesting to take measures of a sensor.
            this.view.TakeMeasureRequested += new EventHandler<SerialNumberEventArgs>(view_TakeMeasureRequested);
            // view event requesting to set the moving average of sensors.
            this.view.SetMovingAverageRequested += new EventHandler(view_SetMovingAverageRequested);
            // view event requesting to change a device range.
            this.view.ChangeRangeRequested += new EventHandler<RangeEventArgs>(view_ChangeRangeRequested);
            // view event requesting to start logging information.
            this.view.StartLoggingRequested += new EventHandler<FilePathEventArgs>(view_StartLoggingRequested);
            // view event requesting to stop information logging.
            this.view.StopLoggingRequested += new EventHandler(view_StopLoggingRequested);
            // view event requesting to log comments.
            this.view.LogRequested += new EventHandler(view_LogRequested);
        }

        /// <summary>
        /// Handles the StartRefreshingRequested event of the model.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void model_StartRefreshingRequested(object sender, EventArgs e)
        {
            // The model decides when the view starts refreshing, for example around long
            // operations.
            view.StartRefreshing();
        }

        /// <summary>
        /// Handles the StopRefreshingRequested event of the model.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void model_StopRefreshingRequested(object sender, EventArgs e)
        {
            view.StopRefreshing();
        }

        /// <summary>
        /// Handles the InitialiseRequested event of the model.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void model_InitialiseRequested(object sender, EventArgs e)
        {
            // update moving average interface.
            this.view.MovingAverage = this.model.MovingAverage;
            // update logger interface.
            this.view.IsLogging = this.model.IsLogging;
            // initalise comments lists.
            this.view.InitialiseList(this.model.Compensations.Select(x => x.Comment));
            // add compensation items to view.
            foreach (CompensationConfiguration compensation in this.model.Compensations)
            {
                // Compensations are added in the model's order, the same order used for the
                // comment list above.
                this.view.AddCompensation(compensation.Id, compensation.Comment, compensation.DefaultValue, compensation.Unit);
            }

            // initialise sensors.
            foreach (Sensor sensor in this.model.Sensors)
            {
                // get corresponding configuration.
                SensorConfiguration sensorConfiguration = SensorLibrary.LoadSensorConfiguration(sensor.StringId);
                // add sensor widgets to view.
                this.view.AddSensor(sensor.SerialNumber, sensor.Address, this.model.GetCompensationIds(sensor));
                // recover parameters, ranges and comments of the sensor.
                for (int i = 0; i < sensorConfiguration.ParameterConfigurationList.Count; i++ )
                {
                    // ElementAt on a dictionary depends on its enumeration order; the index i is
                    // also used for ParameterUnits, so units line up only if that order matches
                    // the sensor's parameter order.
                    Parameter parameter = sensorConfiguration.ParameterConfigurationList.ElementAt(i).Key;
                    ParameterConfiguration parameterConfiguration = sensorConfiguration.ParameterConfigurationList.ElementAt(i).Value;
                    IDictionary<Range, string> rangeInformationList = new Dictionary<Range, string>();
                    string unit;
                    Version version;
                    // Only calibratable parameters get range comments; others pass an empty
                    // dictionary.
                    if (parameterConfiguration.IsCalibratable)
                    {
                        foreach (KeyValuePair<Range, RangeConfiguration> rangeConfiguration in parameterConfiguration.RangeConfigurationList)
                        {
                            rangeInformationList.Add(rangeConfiguration.Key, rangeConfiguration.Value.Comment);
                        }
                    }

                    unit = "";
                    // Builds a version string such as firmware 2 with revision 5 giving "2.05";
                    // the "00" format pads the revision to two digits, so revision 5 sorts below
                    // revision 10 as 2.05 against 2.10. Version.Parse needs Firmware to give a
                    // parsable major part.
                    string firmware = sensor.Firmware + "." + sensor.FirmwareRevision.ToString("00");
                    if (parameterConfiguration.Extended)
                    {
                        // Picks the unit for the newest firmware version not above the sensor's
                        // firmware; Max throws if every key in UnitList is above that version, so
                        // the list needs an entry at or below the oldest supported firmware.
                        version = parameterConfiguration.extendedConfiguration.UnitList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);
                        unit = parameterConfiguration.extendedConfiguration.UnitList[version];
                    }
                    else
                    {
                        // Non-extended units come from the sensor itself by position, so
                        // ParameterUnits needs at least as many entries as the configuration has
                        // parameters.
                        unit = sensor.ParameterUnits[i];
                    }

                    // Same rule as for units: the parameter name is the entry of the highest
                    // NameList version not above the sensor firmware, and Max throws when none
                    // qualifies.
                    version = parameterConfiguration.NameList.Where(x => x.Key <= Version.Parse(firmware)).Max(x => x.Key);
                    // add parameter widgets to view.
                    this.view.AddParameter(
                        sensor.SerialNumber,
                        sensor.StringId,
                        parameter,
                        parameterConfiguration.NameList[version],
                        unit,
                        rangeInformationList); // calibration comments.
                }
            }
        }

        /// <summary>
        /// Handle the ApplyCompensationsRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_ApplyCompensationsRequested(object sender, ApplyCompensationEventArgs e)
        {
            // First throws when no connected sensor has this serial number.
            Sensor sensor = this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).First();
            this.model.ApplyCompensation(sensor, e.Compensations);
        }

        /// <summary>
        /// Handle the SetCompensationRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_SetCompensationRequested(object sender, CompensationIdEventArgs e)
        {
            bool success = false;
                // A message is shown only on success; a failure shows nothing here.
                success = model.SetCompensation(e.Id, e.Value);
            if (success)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        /// <summary>
        /// Handles the TakeMeasureRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_TakeMeasureRequested(object sender, SerialNumberEventArgs e)
        {
            // FirstOrDefault returns null for an unknown serial number, and that null is passed
            // straight to the model.
            Sensor sensor = this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).FirstOrDefault();
            this.model.TakeMeasures(sensor);
        }

        /// <summary>
        /// Handle the RefreshRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_RefreshRequested(object sender, SerialNumberEventArgs e)
        {
            // An unknown serial number is ignored instead of throwing.
            Sensor sensor = this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).FirstOrDefault();
            if (sensor != null)
            {
                bool success = this.model.GetMeasures(sensor);

                // get extended parameters.
                IDictionary<Parameter, ParameterConfiguration> parameterConfiguration = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList;
                // When the sensor has any extended parameter, the values are displayed only when
                // both GetMeasures and the extended read succeed.
                if (parameterConfiguration.Where(x => x.Value.Extended == true).Count() != 0)  success &= this.model.GetExtendedParameters(sensor);

                if (success)
                {
                    float value;
                    MeasureStatus status;
                    string comment;
                    foreach(KeyValuePair<Parameter, ParameterConfiguration> keyValue in parameterConfiguration)
                    {
                        // get Value & Status
                        if (!keyValue.Value.Extended)
                        {
                            // Standard parameters are read at the position given by the Parameter
                            // value.
                            value = sensor.Measures[(int)keyValue.Key];
                            status = sensor.MeasureStatus[(int)keyValue.Key];
                        }
                        else
                        {
                            ushort sc_iFirstStatusAddressExtended = 111;
                            // Extended values are stored from status address 111 on, so address
                            // 111 maps to index 0 and address 113 to index 2; an address below 111
                            // gives a negative index.
                            int index =  keyValue.Value.extendedConfiguration.statusAdress - sc_iFirstStatusAddressExtended;
                            value = sensor.ExtendedParametersValues[index];
                            status = sensor.ExtendedParametersStatus[index];
                        }
                        // The status indexes the information list, so every MeasureStatus a sensor
                        // can report needs an entry there, or the lookup throws.
                        comment = keyValue.Value.InformationConfigurationList[status].Comment;

                        // display parameter
                        view.RefreshMeasure(sensor.SerialNumber, keyValue.Key, value, status, comment);
                    }
                }
                else
                {
                    // On failure every parameter is still refreshed, shown as 0 with an Error
                    // status, so the view never keeps showing stale values.
                    for (int i = 0; i < parameterConfiguration.Count; i++)
                    {
                        KeyValuePair<Parameter, ParameterConfiguration> keyValue = parameterConfiguration.ElementAt(i);
                        string comment = Translate.Sensor_CanNotGetMeasures;
                        this.view.RefreshMeasure(sensor.SerialNumber, keyValue.Key, 0, MeasureStatus.Error, comment);
                    }
                }
            }
        }

        /// <summary>
        /// Handle the SetMovingAverageRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_SetMovingAverageRequested(object sender, EventArgs e)
        {
            // The model decides whether the value from the view is accepted.
            bool success = this.model.SetMovingAverage(this.view.MovingAverage);
            if (success)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
            else
            {
                // On rejection the view is reset to the model's value so both stay in step.
                view.MovingAverage = model.MovingAverage;
            }
        }

        /// <summary>
        /// Handle the ChangeRangeRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_ChangeRangeRequested(object sender, RangeEventArgs e)
        {
            // First throws for an unknown serial number; the returned success is not shown to the
            // user.
            Sensor sensor = this.model.Sensors.Where(x => x.SerialNumber == e.SerialNumber).First();
            this.model.ChangeRange(sensor, e.Parameter, e.Range);
        }

        /// <summary>
        /// Handle the CloseRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_CloseRequested(object sender, EventArgs e)
        {
            // Closing the view is forwarded to the model, which handles shutdown.
            this.model.Close();
        }

        /// <summary>
        /// Handle the StopLoggingRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_StopLoggingRequested(object sender, EventArgs e)
        {
            // The view's state is read back from the model and not simply set to false.
            this.model.StopLogging();
            // update logger interface.
            this.view.IsLogging = this.model.IsLogging;
        }

        /// <summary>
        /// Handle the StartLoggingRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_StartLoggingRequested(object sender, FilePathEventArgs e)
        {
            // get parameters to log from view.
            IDictionary<Sensor, IEnumerable<Parameter>> sensorParametersDictionnary = new Dictionary<Sensor, IEnumerable<Parameter>>();
            foreach(KeyValuePair<string, IEnumerable<Parameter>> input in this.view.ParametersToLog)
            {
                // Throws if a serial number in the view's selection is not a connected sensor, or
                // if the same sensor appears twice.
                sensorParametersDictionnary.Add(this.model.Sensors.Where(x => x.SerialNumber == input.Key).First(), input.Value);
            }
            // The view's logging state is read back from the model afterwards, so it shows whether
            // logging actually started.
            this.model.StartLogging(e.FilePath, sensorParametersDictionnary);
            // update logger interface.
            this.view.IsLogging = this.model.IsLogging;
        }

        /// <summary>
        /// Handle the LogRequested event of the view.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private void view_LogRequested(object sender, EventArgs e)
        {
            // A log request is ignored while no logging session is active.
            if (this.model.IsLogging)
            {
                this.model.Log();
            }
        }
    }
}
