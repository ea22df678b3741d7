/*
 * Bundles one sensor's numeric and string identifiers, description, parameter configurations, user
 * settings, special functions and bootloader configuration, all supplied through a single
 * constructor. The collections are stored by reference as given, so later changes by the caller
 * show through these properties.
 */
using System.Collections.Generic;
using Ralvavik.Calibration;

namespace Ralvavik.Sensors
{
    public class SensorConfiguration
    {
        /// <summary>
        /// Nothing is validated, so null arguments are stored as they are.
        /// </summary>
        public SensorConfiguration(int id, string stringId, string description, IDictionary<Parameter, ParameterConfiguration> parameterList,
            IDictionary<UserSetting, List<KeyValuePair<System.Version, KeyValuePair<string, string>>>> userSettingList, IDictionary<SpecialFunction, KeyValuePair<System.Version, string>> specialFunctionList, BootloaderConfiguration bootloader)
        {
            Id = id;
            Description = description;
            StringId = stringId;
            Bootloader = bootloader;
            ParameterConfigurationList = parameterList;
            UserSettingList = userSettingList;
            SpecialFunctionList = specialFunctionList;
        }

        public int Id { get; private set; }
        public string StringId { get; private set; }
        public IDictionary<Parameter, ParameterConfiguration> ParameterConfigurationList { get; private set; }
        /// <summary>
        /// Each user setting maps to a list of entries, each pairing a version with a pair of
        /// strings.
        /// </summary>
        public IDictionary<UserSetting, List<KeyValuePair<System.Version, KeyValuePair<string, string>>>> UserSettingList { get; private set; }
        public IDictionary<SpecialFunction, KeyValuePair<System.Version, string>> SpecialFunctionList { get; private set; }
        public string Description { get; private set; }
        /// <summary>
        /// This is the only property with a public setter, so the bootloader can be replaced after
        /// construction.
        /// </summary>
        public BootloaderConfiguration Bootloader { get; set; }
    }
}
