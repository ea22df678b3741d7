namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Builds every screen by reflection from the interface library named in the settings, so
    /// screens can be replaced without rebuilding this assembly. Each method loads the assembly and
    /// creates a new instance on every call; nothing is cached and no view is shared between
    /// callers.
    /// </summary>
    internal class ViewFactory : IViewFactory
    {
        /// <summary>
        /// Create the user interfaces
        /// </summary>
        #region IViewFactory Members

        public IApplicationView CreateApplicationView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the application view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ApplicationView);

            /// Return the application view
            return (IApplicationView)viewObject;
        }

        /// <summary>
        /// The type name is the settings prefix joined directly to the view name with no separator,
        /// so the prefix must carry its own trailing dot. CreateInstance returns null when no type
        /// matches, and the cast then passes null on without an error.
        /// </summary>
        public IMainView CreateMainView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the main view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.MainView);

            /// Return the main view
            return (IMainView)viewObject;
        }

        /// <summary>
        /// Assembly.Load takes a display name rather than a file path, so the library must be
        /// resolvable from the application's probing paths. A missing or unloadable assembly throws
        /// here, before any instance is made.
        /// </summary>
        public IConnectionView CreateConnectionView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the connection view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ConnectionView);

            /// Return the connection view
            return (IConnectionView)viewObject;
        }

        /// <summary>
        /// The created type must implement the interface it is cast to; otherwise the cast throws
        /// InvalidCastException rather than returning null.
        /// </summary>
        public IProgressable CreateDefaultProgressForm()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the progress form
            object formObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.DefaultProgressForm);

            /// Return the progress form
            return (IProgressable)formObject;
        }

        /// <summary>
        /// Same as the default progress form, but it reads a separate setting, so the cancelable
        /// form may be a different type.
        /// </summary>
        public IProgressable CreateCancelableProgressForm()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the progress form
            object formObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.CancelableProgressForm);

            /// Return the progress form
            return (IProgressable)formObject;
        }

        /// <summary>
        /// Each call returns a new view instance, so callers that need the same screen again must
        /// keep the reference they were given.
        /// </summary>
        public ISensorView CreateSensorView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the sensor view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.SensorView);

            /// Return the sensor view
            return (ISensorView)viewObject;
        }

        /// <summary>
        /// Views are created with their parameterless constructor, since CreateInstance is called
        /// with the type name only.
        /// </summary>
        public IUserSettingsView CreateUserSettingsView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the sensor settings view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.UserSettingsView);

            /// Return the user settings view
            return (IUserSettingsView)viewObject;
        }

        /// <summary>
        /// Loading the same assembly again does not load a second copy; the runtime returns the
        /// already loaded one, so repeated calls only add the name lookup.
        /// </summary>
        public IParameterView CreateParameterView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the sensor settings view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ParameterView);

            /// Return the parameter view
            return (IParameterView)viewObject;
        }

        /// <summary>
        /// Like every other view here, a wrong setting name gives a null log view rather than an
        /// exception.
        /// </summary>
        public ILogView CreateLogView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the log view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.LogView);

            /// Return the log view
            return (ILogView)viewObject;
        }

        /// <summary>
        /// The conflict screen is built on demand whenever it is asked for; any state held by a
        /// previous instance is not carried over.
        /// </summary>
        public IConflictView CreateConflictView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the conflict view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ConflictView);

            /// Return the conflict view
            return (IConflictView)viewObject;
        }

        /// <summary>
        /// A null result is returned unchanged to the caller if the settings name an unknown type.
        /// </summary>
        public IParameterSelectionView CreateParameterSelectionView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the parameter selection view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ParameterSelectionView);

            /// Return the parameter selection view
            return (IParameterSelectionView)viewObject;
        }

        /// <summary>
        /// The real time screen is a fresh object on every call, so any timers or subscriptions on
        /// an old instance stay with that instance.
        /// </summary>
        public IRealTimeView CreateRealTimeView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the real time sensor view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.RealTimeView);

            /// Return the real time sensor view
            return (IRealTimeView)viewObject;
        }

        /// <summary>
        /// This form is a third progress variant with its own setting and is returned through the
        /// same IProgressable contract.
        /// </summary>
        public IProgressable CreateInitialisationProgressForm()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the initialistaion progress form
            object formObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.InitialisationProgressForm);

            /// Return the progress form
            return (IProgressable)formObject;
        }

        /// <summary>
        /// Step screens come from the same library as all other views, so all screens change
        /// together when that setting changes.
        /// </summary>
        public IStepView CreateStepView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the step view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.StepView);

            /// Return the step view
            return (IStepView)viewObject;
        }

        /// <summary>
        /// The summary screen is resolved with the same prefix setting as every other view.
        /// </summary>
        public ISummaryView CreateSummaryView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the summary view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.SummaryView);

            /// Return the summary view
            return (ISummaryView)viewObject;
        }

        /// <summary>
        /// The command view is returned as the common command log interface rather than a view
        /// interface, so it is also usable as a log sink.
        /// </summary>
        public Ralvavik.Common.ICommandLog CreateCommandView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the command log view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.CommandView);

            /// Return the command log view
            return (Ralvavik.Common.ICommandLog)viewObject;
        }

        /// <summary>
        /// Module selection is built the same way; it has to implement IModuleSelectionView or the
        /// cast throws.
        /// </summary>
        public IModuleSelectionView CreateModuleSelectionView()
        {
            /// Load the ui assembly
            System.Reflection.Assembly uiAssembly =
                System.Reflection.Assembly.Load(Properties.Settings.Default.UIAssembly);

            /// Instantiate the module selection view
            object viewObject = uiAssembly.CreateInstance(Properties.Settings.Default.UIAssemblyPath +
                Properties.Settings.Default.ModuleSelectionView);

            /// Return the module selection view
            return (IModuleSelectionView)viewObject;
        }

        #endregion
    }
}
