/*
 * Defines the model for a sensor's user settings. Edit selects the sensor, GetUserSettings reads
 * its values, and the set methods write individual settings, special functions or the auto-clean
 * state. Each operation reports success as a bool.
 */
using System;
using System.Collections.Generic;

using Ralvavik.Common;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal interface IUserSettingsModel : IModel, IDisposable
    {
        event EventHandler EditUserSettingsRequested;
        event EventHandler<ErrorEventArgs> ErrorOccurred;

        Sensor EditedSensor { get; }
        /// <summary>
        /// Each setting maps to a list of entries, and each entry pairs a Version with a pair of
        /// strings.
        /// </summary>
        IDictionary<UserSetting, List<KeyValuePair<Version,KeyValuePair<string, string>>>> UserSettings { get; }
        IDictionary<SpecialFunction, KeyValuePair<Version, string>> SpecialFunctions { get; }

        bool GetUserSettings();
        /// <summary>
        /// These return a bool and deliver their actual result through the out parameter.
        /// </summary>
        bool GetAutoClean(out bool state);
        bool SetSpecialFunction(SpecialFunction function);
        bool SetUserSetting(UserSetting setting, short value);
        bool SetAutoClean(bool state);
        bool WaitCleaner(out bool waited);
        bool Edit(Sensor sensor);
    }
}
