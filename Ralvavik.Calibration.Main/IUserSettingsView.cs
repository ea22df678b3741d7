/*
 * Defines the user-settings screen. A presenter fills it with the sensor header, configuration
 * bits, user settings, special functions and the auto-clean control. Changes arrive back as events
 * carrying the setting, function or auto-clean state.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface IUserSettingsView : IView
    {
        event EventHandler<UserSettingEventArgs> SetUserSettingRequested;
        event EventHandler<SpecialFunctionEventArgs> SetSpecialFunctionRequested;
        event EventHandler<AutoCleanEventArgs> SetAutoCleanRequested;
        event EventHandler RefreshSettingsRequested;

        string FirmwareVersion { set; get; }

        void Edit(string serialNumber, string description, string firmware, int firmwareRevision, string hardware);
        void AddGeneralConfBit(ConfBit bit, string description);
        void AddUserSetting(UserSetting setting, KeyValuePair<string,string> description);
        void AddSpecialFunction(SpecialFunction function, string description);
        void AddAutoClean();
        /// <summary>
        /// The value is passed as a string, so the presenter formats it before calling.
        /// </summary>
        void SetUserSetting(string value, UserSetting setting);
        /// <summary>
        /// The whole general configuration is passed as one ushort, and each ConfBit added through
        /// AddGeneralConfBit is presumably shown from it.
        /// </summary>
        void SetGeneralConf(ushort value);
        void SetAutoClean(bool state);
        void DisplayMessage(string message);
        bool DisplayConfirmationMessage(string message);
        void DisplayErrorMessage(string errorMessage);
    }
}
