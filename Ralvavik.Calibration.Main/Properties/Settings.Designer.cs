namespace Ralvavik.Calibration.Main.Properties {
    
    
    /// <summary>
    ///   The application settings: the names of the views, modules and registry entries.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ralvavik.Calibration.UI")]
        public string UIAssembly {
            get {
                return ((string)(this["UIAssembly"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ralvavik.Calibration.UI.")]
        public string UIAssemblyPath {
            get {
                return ((string)(this["UIAssemblyPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ApplicationView")]
        public string ApplicationView {
            get {
                return ((string)(this["ApplicationView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MainView")]
        public string MainView {
            get {
                return ((string)(this["MainView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConnectionView")]
        public string ConnectionView {
            get {
                return ((string)(this["ConnectionView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SensorView")]
        public string SensorView {
            get {
                return ((string)(this["SensorView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("UserSettingsView")]
        public string UserSettingsView {
            get {
                return ((string)(this["UserSettingsView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ParameterView")]
        public string ParameterView {
            get {
                return ((string)(this["ParameterView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LogView")]
        public string LogView {
            get {
                return ((string)(this["LogView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ConflictView")]
        public string ConflictView {
            get {
                return ((string)(this["ConflictView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ParameterSelectionView")]
        public string ParameterSelectionView {
            get {
                return ((string)(this["ParameterSelectionView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RealTimeView")]
        public string RealTimeView {
            get {
                return ((string)(this["RealTimeView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StepView")]
        public string StepView {
            get {
                return ((string)(this["StepView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SummaryView")]
        public string SummaryView {
            get {
                return ((string)(this["SummaryView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CommandView")]
        public string CommandView {
            get {
                return ((string)(this["CommandView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ModuleSelectionView")]
        public string ModuleSelectionView {
            get {
                return ((string)(this["ModuleSelectionView"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DefaultProgressForm")]
        public string DefaultProgressForm {
            get {
                return ((string)(this["DefaultProgressForm"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CancelableProgressForm")]
        public string CancelableProgressForm {
            get {
                return ((string)(this["CancelableProgressForm"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InitialisationProgressForm")]
        public string InitialisationProgressForm {
            get {
                return ((string)(this["InitialisationProgressForm"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Ralvavik.Module.")]
        public string ModulesRootName {
            get {
                return ((string)(this["ModulesRootName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".dll")]
        public string DllExtention {
            get {
                return ((string)(this["DllExtention"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ModuleManager")]
        public string ModuleManagerClass {
            get {
                return ((string)(this["ModuleManagerClass"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RalvavikCalibration")]
        public string RegistryApplication {
            get {
                return ((string)(this["RegistryApplication"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Language")]
        public string RegistryLanguage {
            get {
                return ((string)(this["RegistryLanguage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RemoveEcho")]
        public string RemoveEchoFlag {
            get {
                return ((string)(this["RemoveEchoFlag"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OperatorNames")]
        public string RegistryNames {
            get {
                return ((string)(this["RegistryNames"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(";")]
        public string RegistryCharSeparator {
            get {
                return ((string)(this["RegistryCharSeparator"]));
            }
        }
    }
}
