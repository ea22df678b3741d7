namespace Ralvavik.Calibration.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ralvavik.Protocol")]
        public string ProtocolAssemblyRoot {
            get {
                return ((string)(this["ProtocolAssemblyRoot"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ModbusProtocol")]
        public string Protocol {
            get {
                return ((string)(this["Protocol"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IdentificationCommand")]
        public string IdentificationCommand {
            get {
                return ((string)(this["IdentificationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetMeasureDurationCommand")]
        public string GetMeasureDurationCommand {
            get {
                return ((string)(this["GetMeasureDurationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetSensorInformationCommand")]
        public string GetSensorInformationCommand {
            get {
                return ((string)(this["GetSensorInformationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetExtendedSensorInformationCommand")]
        public string GetExtendedSensorInformationCommand {
            get {
                return ((string)(this["GetExtendedSensorInformationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastTakeMeasureCommand")]
        public string BroadcastTakeMeasureCommand {
            get {
                return ((string)(this["BroadcastTakeMeasureCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetMeasureValuesCommand")]
        public string GetMeasureValuesCommand {
            get {
                return ((string)(this["GetMeasureValuesCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IsCleanerRunningCommand")]
        public string IsCleanerRunningCommand {
            get {
                return ((string)(this["IsCleanerRunningCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TakeMeasuresCommand")]
        public string TakeMeasuresCommand {
            get {
                return ((string)(this["TakeMeasuresCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetAddressCommand")]
        public string SetAddressCommand {
            get {
                return ((string)(this["SetAddressCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetSpecialFunctionCommand")]
        public string SetSpecialFunctionCommand {
            get {
                return ((string)(this["SetSpecialFunctionCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetUserSettingsCommand")]
        public string GetUserSettingsCommand {
            get {
                return ((string)(this["GetUserSettingsCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetUserSettingCommand")]
        public string SetUserSettingCommand {
            get {
                return ((string)(this["SetUserSettingCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCalibrationInformationCommand")]
        public string GetCalibrationInformationCommand {
            get {
                return ((string)(this["GetCalibrationInformationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCoefficientValueCommand")]
        public string GetCoefficientValueCommand {
            get {
                return ((string)(this["GetCoefficientValueCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCoefficientStatusCommand")]
        public string GetCoefficientStatusCommand {
            get {
                return ((string)(this["GetCoefficientStatusCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetReferenceValueCommand")]
        public string GetReferenceValueCommand {
            get {
                return ((string)(this["GetReferenceValueCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetSiteNameCommand")]
        public string GetSiteNameCommand {
            get {
                return ((string)(this["GetSiteNameCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetConfigurationCommand")]
        public string GetConfigurationCommand {
            get {
                return ((string)(this["GetConfigurationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LoadCalibrationCommand")]
        public string LoadCalibrationCommand {
            get {
                return ((string)(this["LoadCalibrationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ApplyCompensationsCommand")]
        public string ApplyCompensationsCommand {
            get {
                return ((string)(this["ApplyCompensationsCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ReadCompensationStatesCommand")]
        public string ReadCompensationStatesCommand {
            get {
                return ((string)(this["ReadCompensationStatesCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastCompensationCommand")]
        public string BroadcastCompensationCommand {
            get {
                return ((string)(this["BroadcastCompensationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetDryWeightStatusCommand")]
        public string SetDryWeightStatusCommand {
            get {
                return ((string)(this["SetDryWeightStatusCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetRangeCommand")]
        public string SetRangeCommand {
            get {
                return ((string)(this["SetRangeCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetAutoCleanCommand")]
        public string SetAutoCleanCommand {
            get {
                return ((string)(this["SetAutoCleanCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetSiteNameCommand")]
        public string SetSiteNameCommand {
            get {
                return ((string)(this["SetSiteNameCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetMovingAverage")]
        public string SetMovingAverage {
            get {
                return ((string)(this["SetMovingAverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetMovingAverage")]
        public string GetMovingAverage {
            get {
                return ((string)(this["GetMovingAverage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetDefaultFactoryCoefficientsCommand")]
        public string SetDefaultFactoryCoefficientsCommand {
            get {
                return ((string)(this["SetDefaultFactoryCoefficientsCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetTemporarySiteIndexCommand")]
        public string SetTemporarySiteIndexCommand {
            get {
                return ((string)(this["SetTemporarySiteIndexCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ResetTemporaryCoefficientCommand")]
        public string ResetTemporaryCoefficientCommand {
            get {
                return ((string)(this["ResetTemporaryCoefficientCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ValidateCalibrationCommand")]
        public string ValidateCalibrationCommand {
            get {
                return ((string)(this["ValidateCalibrationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetTemporaryCoefficientsCommand")]
        public string GetTemporaryCoefficientsCommand {
            get {
                return ((string)(this["GetTemporaryCoefficientsCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetReferenceCommand")]
        public string SetReferenceCommand {
            get {
                return ((string)(this["SetReferenceCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetTemporaryCoefficientCommand")]
        public string SetTemporaryCoefficientCommand {
            get {
                return ((string)(this["SetTemporaryCoefficientCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCompensationCommand")]
        public string GetCompensationCommand {
            get {
                return ((string)(this["GetCompensationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetCompensationCommand")]
        public string SetCompensationCommand {
            get {
                return ((string)(this["SetCompensationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCurrentCalibrationValueCommand")]
        public string GetCurrentCalibrationValueCommand {
            get {
                return ((string)(this["GetCurrentCalibrationValueCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetCurrentCalibrationStatusCommand")]
        public string GetCurrentCalibrationStatusCommand {
            get {
                return ((string)(this["GetCurrentCalibrationStatusCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetFactoryCoefficientValueCommand")]
        public string GetFactoryCoefficientValueCommand {
            get {
                return ((string)(this["GetFactoryCoefficientValueCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastChangeAddressCommand")]
        public string BroadcastChangeAddressCommand {
            get {
                return ((string)(this["BroadcastChangeAddressCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TakeMeasureCommand")]
        public string TakeMeasureCommand {
            get {
                return ((string)(this["TakeMeasureCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SetSdi12AddressCommand")]
        public string SetSdi12AddressCommand {
            get {
                return ((string)(this["SetSdi12AddressCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetSdi12AddressCommand")]
        public string GetSdi12AddressCommand {
            get {
                return ((string)(this["GetSdi12AddressCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ResetTemporaryCalibrationCommand")]
        public string ResetTemporaryCalibrationCommand {
            get {
                return ((string)(this["ResetTemporaryCalibrationCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InitialiseBootloadCommand")]
        public string InitialiseBootloadCommand {
            get {
                return ((string)(this["InitialiseBootloadCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("FinaliseBootloadCommand")]
        public string FinaliseBootloadCommand {
            get {
                return ((string)(this["FinaliseBootloadCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CheckBootloadHeaderCommand")]
        public string CheckBootloadHeaderCommand {
            get {
                return ((string)(this["CheckBootloadHeaderCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WriteBootLineCommand")]
        public string WriteBootLineCommand {
            get {
                return ((string)(this["WriteBootLineCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WriteApplicationLineCommand")]
        public string WriteApplicationLineCommand {
            get {
                return ((string)(this["WriteApplicationLineCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetGrossValueCommand")]
        public string GetGrossValueCommand {
            get {
                return ((string)(this["GetGrossValueCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastWriteBootLineCommand")]
        public string BroadcastWriteBootLineCommand {
            get {
                return ((string)(this["BroadcastWriteBootLineCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastWriteApplicationLineCommand")]
        public string BroadcastWriteApplicationLineCommand {
            get {
                return ((string)(this["BroadcastWriteApplicationLineCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastInitialiseBootloadCommand")]
        public string BroadcastInitialiseBootloadCommand {
            get {
                return ((string)(this["BroadcastInitialiseBootloadCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastFinaliseBootloadCommand")]
        public string BroadcastFinaliseBootloadCommand {
            get {
                return ((string)(this["BroadcastFinaliseBootloadCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BroadcastCheckBootloadHeaderCommand")]
        public string BroadcastCheckBootloadHeaderCommand {
            get {
                return ((string)(this["BroadcastCheckBootloadHeaderCommand"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GetExtendedParametersValuesCommand")]
        public string GetExtendedParametersValuesCommand {
            get {
                return ((string)(this["GetExtendedParametersValuesCommand"]));
            }
        }
    }
}
