using System;
using System.Linq;
using Ralvavik.Sensors;
using Ralvavik.Common;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// The user settings presenter.
    /// </summary>
    class UserSettingsPresenter
    {
        /// <summary>
        /// The model.
        /// </summary>
        private IUserSettingsModel model;

        /// <summary>
        /// The view.
        /// </summary>
        private IUserSettingsView view;
      
        /// <summary>
        /// Initializes a new instance of the <see cref="UserSettingsPresenter"/> class.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="view">The view.</param>
        public UserSettingsPresenter(IUserSettingsModel model, IUserSettingsView view)
        {
            this.model = model;
            this.view = view;           
            this.model.EditUserSettingsRequested += new EventHandler(model_EditUserSettingsRequested);
            this.view.SetUserSettingRequested += new EventHandler<UserSettingEventArgs>(view_SetUserSettingRequested);
            this.view.SetAutoCleanRequested += new EventHandler<AutoCleanEventArgs>(view_SetAutoCleanRequested);
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
            this.view.SetSpecialFunctionRequested += new EventHandler<SpecialFunctionEventArgs>(view_SetSpecialFunctionRequested);
            this.view.RefreshSettingsRequested += new EventHandler(view_RefreshSettingsRequested);
        }

        #region To Model

        /// <summary>
        /// Handles the EditUserSettingsRequested event of the model control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void model_EditUserSettingsRequested(object sender, EventArgs e)
        {
            // Edit the base settings
            string description = SensorLibrary.LoadSensorConfiguration(model.EditedSensor.StringId).Description;
            view.Edit(model.EditedSensor.SerialNumber, description, model.EditedSensor.Firmware,
                model.EditedSensor.FirmwareRevision, model.EditedSensor.Hardware);


            var editedSettings = model.UserSettings;
            var editedSpecialFunctions = model.SpecialFunctions;

            // Firmware and the two-digit revision form one version to compare against each
            // option's minimum, e.g. firmware "2.1" with revision 5 gives 2.1.05; Version.Parse
            // throws if Firmware is not a dotted number.
            Version mVersion = Version.Parse(model.EditedSensor.Firmware + "." + model.EditedSensor.FirmwareRevision.ToString("00"));

            if (editedSettings != null)
            {
                foreach (var setting in editedSettings)
                {
                    // Only the first entry of each setting's list decides whether the setting
                    // itself is offered; an empty list gives a null key, so the setting is
                    // skipped.
                    if (setting.Value.Count != 0 && setting.Value.FirstOrDefault().Key <= mVersion)
                    {
                        view.AddUserSetting(setting.Key, setting.Value.FirstOrDefault().Value);
                        if (setting.Key == UserSetting.GeneralConf)
                        {
                            // For the general configuration, entries after the first describe
                            // single configuration bits, each with its own minimum version.
                            for (int i = 1; i < setting.Value.Count; i++)
                            {
                                if (setting.Value[i].Key <= mVersion)
                                {
                                    string strBit = setting.Value[i].Value.Value;
                                    string strDesc = setting.Value[i].Value.Key;
                                    // The entry's value string holds the bit number, which must
                                    // parse as an integer or this throws.
                                    view.AddGeneralConfBit((ConfBit)int.Parse(strBit), strDesc);
                                }
                            }
                        }                            
                    }
                }
            }

            // Sensors whose identifier contains "WIPER" always get the auto-clean control,
            // whatever their firmware version.
            if (model.EditedSensor.StringId.Contains("WIPER"))
                view.AddAutoClean(); // Add the auto-clean menu for security as it does not appear on the INFO summary

            // Edit the actions

            if (editedSpecialFunctions != null)
            {
                foreach (var special in editedSpecialFunctions)
                {
                    // A special function is offered only when its minimum version is at or below
                    // the sensor's.
                    if (special.Value.Key <= mVersion)
                    {
                        view.AddSpecialFunction(special.Key, special.Value.Value);
                    }
                }
            }

            // Values are read only after every control has been added, so each refresh has a
            // target to fill.
            RefreshSettings();
        }
        #endregion

        #region From View

        /// <summary>
        /// Handles the RefreshSettingsRequested event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_RefreshSettingsRequested(object sender, EventArgs e)
        {
            RefreshSettings();
        }

        /// <summary>
        /// Refreshes the settings shown in the view.
        /// </summary>
        private void RefreshSettings()
        {
            // Get the data
            bool result = model.GetUserSettings();

            // Send updates
            var editedSettings = model.UserSettings;
            // On a failed read every setting shows a "cannot get" text and the configuration bits
            // are cleared, so no stale values stay on screen.
            if (result)
            {
                // Set existing configs
                foreach (var setting in editedSettings)
                {
                    // Get the first data
                    short data = model.EditedSensor.UserSetting.ElementAt((int)setting.Key);
                    // The general configuration is a bit field, so its signed stored word is
                    // reinterpreted as unsigned; for example -1 becomes 65535, with all bits set.
                    if (setting.Key == UserSetting.GeneralConf)
                        view.SetGeneralConf((ushort)data); 
                    else
                        view.SetUserSetting(data.ToString(), setting.Key);
                }
            }
            else
            {
                // This loop runs even when the read failed, so UserSettings must not be null here.
                foreach (var setting in editedSettings)
                {
                    if (setting.Key == UserSetting.GeneralConf)
                        view.SetGeneralConf(0); 
                    else
                        view.SetUserSetting(Translate.Sensor_CanNotGetMeasures, setting.Key);
                }
            }

            // Read special cases
            if (model.EditedSensor.StringId.Contains("WIPER"))
            {
                bool state;
                // When the auto-clean state cannot be read, it is shown as off.
                result = model.GetAutoClean(out state);
                if (result) // Set the status
                    view.SetAutoClean(state);
                else
                    view.SetAutoClean(false);
            }
        }

        /// <summary>
        /// Handles the CloseRequest event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_CloseRequested(object sender, EventArgs e)
        {
            model.Close();
        }

        /// <summary>
        /// Handles the SetUserSetting event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_SetUserSettingRequested(object sender, UserSettingEventArgs e)
        {

            // Nothing is shown when the write fails, and the view is not refreshed after a
            // successful write.
            bool result = model.SetUserSetting(e.Setting, e.Value);
            if (result)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        /// <summary>
        /// Handles the SetSpecialFunction event of the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void view_SetSpecialFunctionRequested(object sender, SpecialFunctionEventArgs e)
        {

            bool result = model.SetSpecialFunction(e.Function);
            if (result)
            {
                bool inProgress;
                // Success is reported only after the cleaner wait call succeeds, not as soon as
                // the command is accepted; the in-progress flag is not used.
                result = model.WaitCleaner(out inProgress);
                if (result)
                {
                    view.DisplayMessage(Translate.Main_ActionSuccessfull);
                }
            }
        }

        private void view_SetAutoCleanRequested(object sender, AutoCleanEventArgs e)
        {

            bool result = model.SetAutoClean(e.State);
            if (result)
            {
                view.DisplayMessage(Translate.Main_ActionSuccessfull);
            }
        }

        #endregion
    }
}
