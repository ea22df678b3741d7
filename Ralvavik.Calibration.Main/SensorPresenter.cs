/*
 * Connects a sensor model to its view: the presenter subscribes to events from both and answers
 * each one by calling the model and pushing the results back to the view. When the model raises an
 * edit request, the view is filled with the sensor's identity, addresses, parameters,
 * compensations and optional user settings, and then a first set of measures is read. Names and
 * units are chosen by comparing versioned lists against the sensor's firmware version. Firmware
 * loading runs a chain of checks and confirmations before the model is asked to write the file.
 * Two small holder classes carry calibration results and site details.
 */
using Ralvavik.Resources;
using Ralvavik.Sensors;
using Ralvavik.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Holds no state of its own beyond the two collaborators, so every value shown is read from
    /// the model at the moment an event is handled.
    /// </summary>
    class SensorPresenter
    {
        private ISensorModel model;
        private ISensorView view;

        /// <summary>
        /// All wiring happens here, so the presenter stays idle until the model or the view raises
        /// one of the subscribed events.
        /// </summary>
        public SensorPresenter(ISensorModel model, ISensorView view)
        {
            this.model = model;
            this.view = view;

            this.model.EditSensorRequested += new EventHandler(model_EditSensorRequested);

            this.view.ChangeAddressRequested += new EventHandler<AddressEventArgs>(view_ChangeAddressRequested);
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            this.view.ParameterDetailRequested += new EventHandler<ParameterEventArgs>(view_ParameterDetailRequested);
            this.view.RefreshMeasuresRequested += new EventHandler(view_RefreshMeasuresRequested);
            this.view.SetCompensationRequested += new EventHandler<CompensationEventArgs>(view_SetCompensationRequested);
            this.view.ChangeRangeRequested += new EventHandler<RangeEventArgs>(view_ChangeRangeRequested);
            this.view.ApplyCompensationRequested += new EventHandler<CompensationEventArgs>(view_ApplyCompensationRequested);
            this.view.ChangeSdi12AddressRequested += new EventHandler<AddressEventArgs>(view_ChangeSdi12AddressRequested);
            this.view.BootLoadRequested += new EventHandler<FilePathEventArgs>(view_BootLoadRequested);
            this.view.UserSettingsRequested += new EventHandler(view_UserSettingsRequested);
        }

        /// <summary>
        /// Fills the whole view for the sensor in model.EditedSensor, so EditedSensor must be set
        /// before the model raises this event.
        /// </summary>
        private void model_EditSensorRequested(object sender, EventArgs e)
        {
            String description = SensorLibrary.LoadSensorConfiguration(model.EditedSensor.StringId).Description;
            view.Edit(model.EditedSensor.SerialNumber, description, model.EditedSensor.Firmware, model.EditedSensor.FirmwareRevision, model.EditedSensor.Hardware, model.EditedSensor.ParameterUnits);
            view.SetAddress(model.EditedSensor.Address);
            view.SetSdi12Address(model.EditedSensor.Sdi12Address);

            IDictionary<Compensation, CompensationConfiguration> compensations = model.Compensations;
            IDictionary<Parameter, ParameterConfiguration> parameters = model.Parameters;

            /*
             * Fill parameters' list
             */
            Version firmware = Version.Parse(model.EditedSensor.Firmware + "." + model.EditedSensor.FirmwareRevision.ToString("00"));
            // firmware joins Firmware with a two-digit revision: Firmware "1.2" and revision 5
            // give "1.2.05", which Version parses as 1.2.5. This value is the reference for every
            // versioned lookup below.
            for (int i = 0; i < parameters.Count; i++)
            {
                KeyValuePair<Parameter, ParameterConfiguration> param = parameters.ElementAt(i);
                String unit = "";
                if (!param.Value.Extended)
                {
                    // Standard parameters take their unit by position: the Parameter value cast to
                    // int is the index into ParameterUnits, so the enum values and the unit order
                    // must line up.
                    unit = model.EditedSensor.ParameterUnits.ElementAt<String>((int)param.Key);
                }
                else
                {
                    // Picks the newest version key that is not above the sensor firmware. For keys
                    // 1.0 and 2.0 and firmware 1.5, the unit for 1.0 is used. At least one key
                    // must be at or below firmware, since Max over an empty sequence throws.
                    Version version = param.Value.extendedConfiguration.UnitList.Where(x => x.Key <= firmware).Max(x => x.Key);
                    unit = param.Value.extendedConfiguration.UnitList[version];
                }

                // Stays empty for parameters that cannot be calibrated, so the view receives no
                // range choices for them.
                IDictionary<Range, String> ranges = new Dictionary<Range, String>();
                if (param.Value.IsCalibratable)
                {
                    foreach (KeyValuePair<Range, RangeConfiguration> range in param.Value.RangeConfigurationList)
                    {
                        ranges.Add(range.Key, range.Value.Comment);
                    }
                }

                bool editable = false;
                bool extended = false;
                editable = param.Value.IsEditable;
                extended = param.Value.Extended;

                // Applies the same newest-not-above-firmware rule used for extended units, here to
                // choose the display name.
                Version nameVersion = param.Value.NameList.Where(x => x.Key <= firmware).Max(x => x.Key);
                view.AddParameter(param.Key, param.Value.NameList[nameVersion], unit, ranges, param.Value.IsCalibratable, editable, extended);
            }

            /*
             * Fill compensations' list
             */
            if (compensations != null)
            {
                // When compensations is null, none are added. Each compensation shows its current
                // value from the model and whether it is applied to any parameter.
                for (int i = 0; i < compensations.Count; i++)
                {
                    KeyValuePair<Compensation, CompensationConfiguration> compensation = compensations.ElementAt<KeyValuePair<Compensation, CompensationConfiguration>>(i);
                    Single originalValue = model.GetCompensation(compensation.Key);
                    bool applied = model.IsApplyedToAtLeastOneParam(compensation.Key);
                    view.AddCompensation(compensation.Key, compensation.Value.Comment, originalValue, compensation.Value.Unit, applied);
                }
            }

            // Each user setting maps to a list of version and text-pair entries, and each special
            // function maps to one version and one text. The user-settings entry is added to the
            // view when at least one of either is available for this firmware.
            IDictionary<UserSetting, List<KeyValuePair<Version, KeyValuePair<String, String>>>> userSettings = SensorLibrary.LoadSensorConfiguration(model.EditedSensor.StringId).UserSettingList;
            IDictionary<SpecialFunction, KeyValuePair<Version, String>> specialFunctions = SensorLibrary.LoadSensorConfiguration(model.EditedSensor.StringId).SpecialFunctionList;
            // Compares only the first version listed for each user setting. A setting with an
            // empty list does not count.
            if (userSettings.Where(x => x.Value.Count != 0 && x.Value.FirstOrDefault().Key <= firmware).Count() !=0
                || specialFunctions.Where(x => x.Value.Key <= firmware).Count() != 0)
            view.AddUserSettings();

            /*
             * Take measures
             */
            RefreshMeasures();
        }

        private void view_SetCompensationRequested(object sender, CompensationEventArgs e)
        {
            bool res = model.SetCompensation(e.Compensation, e.Value);
            if (res)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        private void view_RefreshMeasuresRequested(object sender, EventArgs e)
        {
            RefreshMeasures();
        }

        /// <summary>
        /// Triggers a measurement, then reads it back. The view is updated row by row in the
        /// dictionary's enumeration order, the same order used when the rows were added.
        /// </summary>
        private void RefreshMeasures()
        {
            // TakeMeasures must come before GetMeasures, which returns whether the readings were
            // obtained.
            model.TakeMeasures();
            bool measuresOk = model.GetMeasures();
            IDictionary<Parameter, ParameterConfiguration> parameters = model.Parameters;

            /*
             * Check if at least one parameter is extended
             */
            bool extendedParamDetected = false;
            // Extended values are fetched with a single call as soon as any extended parameter is
            // found, and the loop stops at the first one.
            for (int i = 0; i < parameters.Count; i++)
            {
                KeyValuePair<Parameter, ParameterConfiguration> param = parameters.ElementAt(i);
                if (param.Value.Extended)
                {
                    extendedParamDetected = model.GetExtendedParameters();
                    break;
                }
            }

            /*
             * If measures are ok, display on screen
             */
            if (measuresOk)
            {
                for (int i = 0; i < parameters.Count; i++)
                {
                    KeyValuePair<Parameter, ParameterConfiguration> param = parameters.ElementAt(i);
                    if (!param.Value.Extended)
                    {
                        // Standard readings are indexed like the units, by the Parameter value
                        // cast to int.
                        Single measure = model.EditedSensor.Measures[(int)param.Key];
                        MeasureStatus status = model.EditedSensor.MeasureStatus[(int)param.Key];
                        String message = model.GetMeasureStatusInformation(param.Key, status);
                        view.RefreshMeasure(param.Key, measure, status, message);
                    }
                    else
                    {
                        const UInt16 measureBaseAdress = 111;
                        // The extended arrays start at status address 111, so a statusAdress of
                        // 113 reads element 2 of ExtendedParametersValues and
                        // ExtendedParametersStatus.
                        Int32 index = param.Value.extendedConfiguration.statusAdress - measureBaseAdress;
                        Single measure = model.EditedSensor.ExtendedParametersValues[index];
                        MeasureStatus status = model.EditedSensor.ExtendedParametersStatus[index];
                        // The message describes the status the sensor returned for this extended
                        // value.
                        String message = model.GetMeasureStatusInformation(param.Key, status);
                        view.RefreshMeasure(param.Key, measure, status, message);

                    }
                }
            }
            else
            {
                // When reading failed, every parameter row is reset to 0 with status NONE and the
                // same failure text, so no earlier value stays on screen.
                for (int i = 0; i < parameters.Count; i++)
                {
                    KeyValuePair<Parameter, ParameterConfiguration> param = parameters.ElementAt(i);
                    String message = Translate.Sensor_CanNotGetMeasures;
                    view.RefreshMeasure(param.Key, 0, MeasureStatus.NONE, message);
                }
            }
        }

        private void view_ParameterDetailRequested(object sender, ParameterEventArgs e)
        {
            model.DetailParameter(e.Parameter);
        }

        private void view_CloseRequested(object sender, EventArgs e)
        {
            model.Close();
        }

        private void view_ChangeAddressRequested(object sender, AddressEventArgs e)
        {
            // The view is refreshed from the model after the attempt whether or not it succeeded,
            // so it shows the address the model holds rather than the one typed. Only success
            // produces a message.
            bool res = model.ChangeAddress(e.Address);
            view.SetAddress(model.EditedSensor.Address);
            if (res)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        private void view_ChangeSdi12AddressRequested(object sender, AddressEventArgs e)
        {
            // Follows the same pattern as the main address: the model's value is shown again, and
            // a message appears only on success.
            bool res = model.SetSdi12Address(e.Address);
            view.SetSdi12Address(model.EditedSensor.Sdi12Address);
            if (res)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        private void view_ChangeRangeRequested(object sender, RangeEventArgs e)
        {
            model.ChangeRange(e.Parameter, e.Range);
        }

        private void view_ApplyCompensationRequested(object sender, CompensationEventArgs e)
        {
            model.ApplyCompensation(e.Compensation);
        }

        /// <summary>
        /// Reads three values from the file. If any of them comes back empty, the request ends
        /// without any message.
        /// </summary>
        private void view_BootLoadRequested(object sender, FilePathEventArgs e)
        {
            String firmwareVersion= model.ExtractFirmwareVersionFromFile(e.FilePath);
            String hardwareVersion= model.ExtractHardwareVersionFromFile(e.FilePath);
            String description = model.ExtractDescriptionFromFile(e.FilePath);

            if (firmwareVersion != String.Empty && hardwareVersion != String.Empty && description != String.Empty)
            {

                // Starts true so that the first check runs. Each later step runs only while it
                // stays true, so declining any confirmation skips every later prompt and the load
                // itself.
                bool res = true;

                // Versions are parsed as decimal numbers with the invariant culture, so "1.5" is
                // read with a dot on any system and "1.10" equals "1.1". Text that is not a number
                // throws FormatException.
                Single fwVersionToLoad = Single.Parse(firmwareVersion, System.Globalization.CultureInfo.InvariantCulture);
                Single fwVersionInSens = Single.Parse(model.EditedSensor.Firmware, System.Globalization.CultureInfo.InvariantCulture);

                Single hwVersionToLoad = Single.Parse(hardwareVersion, System.Globalization.CultureInfo.InvariantCulture);
                Single hwVersionInSens = Single.Parse(model.EditedSensor.Hardware, System.Globalization.CultureInfo.InvariantCulture);

                // Block if hardware difference
                if (hwVersionToLoad > hwVersionInSens)
                {
                    // A file for newer hardware, for example 2.0 against a sensor at 1.5, is
                    // refused outright with an error, and no confirmation is offered.
                    String message = String.Empty;
                    message += Translate.Main_BootLoadHardwareWarning + "\n";
                    view.DisplayErrorMessage(message);
                }
                // Warning if model doesn't match
                else
                {
                    // The model check passes when StringId contains the description text anywhere
                    // as a substring.
                    if (res && !model.EditedSensor.StringId.Contains(description))
                    {
                        String message = String.Empty;
                        message += Translate.Main_BootLoadDescriptionWarning + "\n";
                        message += Translate.Main_DoYouWantToContinue;
                        res = view.DisplayConfirmationMessage(message);
                    }

                    // Warning if loaded firmware is lower than current firmware
                    if (res && fwVersionToLoad <= fwVersionInSens)
                    {
                        // Equal versions also ask: loading 1.2 over 1.2 needs confirmation, as
                        // does any lower version.
                        String message = String.Empty;
                        message += Translate.Main_BootLoadFirmwareWarning + "\n";
                        message += Translate.Main_DoYouWantToContinue;
                        res = view.DisplayConfirmationMessage(message);
                    }

                    // Warning if bootload and loss datas
                    if (res)
                    {
                        // This final confirmation is asked in every case that reaches it, even
                        // when no warning was shown.
                        res = view.DisplayConfirmationMessage(Translate.Main_BootloadConfirmationMessage);
                    }

                    // Bootload
                    if (res)
                    {
                        // res now carries the load result, so a failed load shows no success
                        // message.
                        res = model.BootLoad(e.FilePath);
                    }

                    // Display message
                    if (res)
                    {
                        // The view's firmware text is read from the model after loading, so it
                        // shows whatever EditedSensor.Firmware holds once BootLoad returns.
                        view.FirmwareVersion = model.EditedSensor.Firmware;
                        view.DisplayMessage(Translate.Main_ActionSuccessfull);
                    }
                }
            }
        }

        private void view_UserSettingsRequested(object sender, EventArgs e)
        {
            model.UserSettings();
        }
    }

    /// <summary>
    /// Holds one range's calibration: its coefficients, their units and a status for each. The
    /// sequences are stored as passed in, without being enumerated or copied, and the setters are
    /// private, so the references are fixed after construction.
    /// </summary>
    class CurrentCalibrationResult
    {
        public CurrentCalibrationResult(Range range, IEnumerable<Single> coefficients, IEnumerable<String> units, IEnumerable<CoefficientStatus> status) {
            this.Range = range;
            this.Coefficients = coefficients;
            this.Units = units;
            this.Status = status;
        }

        public Range Range { get; private set; }
        public IEnumerable<Single> Coefficients { get; private set; }
        public IEnumerable<String> Units { get; private set; }
        public IEnumerable<CoefficientStatus> Status { get; private set; }
    }

    /// <summary>
    /// Holds a site's name, date and dry-weight status, each set once in the constructor behind a
    /// private setter.
    /// </summary>
    class SiteInformation
    {
        /// <summary>
        /// Date is kept as text exactly as given, and no parsing or validation happens here.
        /// </summary>
        public SiteInformation(String date, String name, DryWeightStatus dryWaightStatus) {
            this.Date = date;
            this.Name = name;
            this.DryWeightStatus = dryWaightStatus;
        }

        public String Date { get; private set; }
        public String Name { get; private set; }
        public DryWeightStatus DryWeightStatus { get; private set; }
    }
}
