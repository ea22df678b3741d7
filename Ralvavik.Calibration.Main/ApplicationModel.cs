/*
 * Builds the list of module managers, puts the built-in ApplicationModule first, and decides
 * whether a module-selection screen is needed. LoadModules is the entry point: it creates the
 * command log view, loads further modules through the factory, subscribes to every module's events
 * and shows the default view. View requests and errors from modules are re-raised unchanged to the
 * host. A close request either returns to module selection or, with one module, closes the
 * application. Listing languages and saving the chosen one go through Language and the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Class carrying out all the core tasks of the application, setting its behaviour
    /// </summary>
    class ApplicationModel : IApplicationModel, IDisposable
    {
        #region Private Attributes

        /// <summary>
        /// Map concerning sub application selection
        /// </summary>
        private Triad<IModuleSelectionModel, IModuleSelectionView> moduleSelectionTriad;

        /// <summary>
        /// list of modules
        /// </summary>
        private List<IModuleManager> moduleManagers;

        /// <summary>
        /// object containing the log of all the commands sent or received
        /// </summary>
        private ICommandLog commandLog;
        #endregion

        #region Events

        /// <summary>
        /// Indicates that the model wants to set it's own content view
        /// </summary>
        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;

        /// <summary>
        /// Indicates an error was thrown by model
        /// </summary>
        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Causes application to exit
        /// </summary>
        public event EventHandler CloseRequested;
        #endregion

        /// <summary>
        /// This is true only when the factory loaded at least one module, since ApplicationModule
        /// is always added. One loaded module gives a count of 2 and turns on the selection screen;
        /// none gives 1.
        /// </summary>
        private bool MultipleModules
        {
            get { return moduleManagers.Count > 1; }
        }

        #region Public Methods

        /// <summary>
        /// Object containing the log of all the commands sent or received
        /// </summary>
        public ICommandLog CommandLog
        {
            get { return commandLog; }
        }

        /// <summary>
        /// Version of the agent
        /// </summary>
        public Version Version
        {
            // Read from the executing assembly's metadata on each call, not cached.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public void LoadModules()
        {
            // The command log view is created and passed to CommandLog.Initialise before any
            // module is loaded or constructed.
            commandLog = FactoryProvider.ViewFactory.CreateCommandView();
            Ralvavik.Common.CommandLog.Initialise(commandLog);

            this.moduleManagers = FactoryProvider.ModuleFactory.LoadModules().ToList();
            // Constructing ApplicationModule already builds its managers and calls its default
            // view. Those view requests are raised before this class subscribes, so they reach no
            // listener here.
            IModuleManager applicationModule = new ApplicationModule();
            // Index 0 keeps the built-in module first, which DisplayDefaultView relies on when it
            // is the only module.
            this.moduleManagers.Insert(0, applicationModule);

            // The selection triad exists only with several modules and stays null otherwise; every
            // later use of moduleSelectionTriad is guarded by MultipleModules.
            if (this.MultipleModules)
            {
                this.moduleSelectionTriad = this.CreateModuleSelectionTriad();
            }

            this.SubscribeEvents();
            // Called after SubscribeEvents so the view request from the chosen module is forwarded
            // to the host.
            this.DisplayDefaultView();
        }

        #endregion

        #region Private Methods

        private void SubscribeEvents()
        {
            foreach (IModuleManager moduleManager in this.moduleManagers)
            {
                moduleManager.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(moduleManager_ErrorOccurred);
                moduleManager.CloseRequested += new EventHandler(moduleManager_CloseRequested);
                moduleManager.SetContentViewRequested += new EventHandler<ContentViewEventArgs>(moduleManager_SetContentViewRequested); ;
            }

            if(this.MultipleModules)
            {
                moduleSelectionTriad.Model.CloseRequested += new EventHandler(moduleSelectionModel_CloseRequested);
                moduleSelectionTriad.Model.ModuleSelectedEvent += new EventHandler(moduleSelectionModel_ModuleSelectionRequested);
            }
        }

        /// <summary>
        /// Mirrors SubscribeEvents; fresh delegates remove the earlier ones because delegate
        /// equality compares target and method.
        /// </summary>
        private void UnsubscribeEvents()
        {
            foreach (IModuleManager moduleManager in this.moduleManagers)
            {
                moduleManager.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(moduleManager_ErrorOccurred);
                moduleManager.CloseRequested -= new EventHandler(moduleManager_CloseRequested);
                moduleManager.SetContentViewRequested -= new EventHandler<ContentViewEventArgs>(moduleManager_SetContentViewRequested);
            }

            if (this.MultipleModules)
            {
                moduleSelectionTriad.Model.CloseRequested -= new EventHandler(moduleSelectionModel_CloseRequested);
                moduleSelectionTriad.Model.ModuleSelectedEvent -= new EventHandler(moduleSelectionModel_ModuleSelectionRequested);
            }
        }

        private Triad<IModuleSelectionModel, IModuleSelectionView> CreateModuleSelectionTriad()
        {
            // The selection model gets the full list, built-in module included.
            var model = FactoryProvider.ModelFactory.CreateModuleSelectionModel(this.moduleManagers);
            var view = FactoryProvider.ViewFactory.CreateModuleSelectionView();
            var presenter = new ModuleSelectionPresenter(model, view);

            return new Triad<IModuleSelectionModel, IModuleSelectionView>(model, view);
        }

        public IEnumerable<string> GetLanguages()
        {
            // Returns only the display names; SetLanguage maps a chosen name back to its key.
            return Language.GetAvailableLangages().Values;
        }

        public void SetLanguage(string language)
        {
            try
            {
                // Finds the key whose display name equals language and stores that key in the
                // registry. If no name matches, First throws InvalidOperationException. The catch
                // turns that, like any exception from the write, into a Serious error event.
                ApplicationRegistry.Write(Properties.Settings.Default.RegistryLanguage, Language.GetAvailableLangages().Where(x => x.Value == language).First().Key);
            }
            catch (Exception e)
            {
                OnError(e.Message, Severity.Serious, (int)eventID.UINotSaved);
            }
        }

        /// <summary>
        /// Setup the view to display upon opening and display it
        /// </summary>
        private void DisplayDefaultView()
        {
            if (this.MultipleModules)
            {
                // With several modules, the selection view is requested directly; otherwise the
                // single module, ApplicationModule, chooses its own view.
                this.OnSetContentView(new ContentViewEventArgs(this.moduleSelectionTriad.View));
            }
            else
            {
                moduleManagers.First().DisplayDefaultView();
            }
        }

        /// <summary>
        /// Display a message and control service
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="severity">Severity of the message</param>
        /// <param name="IDMessage">ID of the message</param>
        private void OnError(string message, Severity severity, int IDMessage)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, new Common.ErrorEventArgs(message, severity, IDMessage));
            }
        }

        /// <summary>
        /// Rebuilds the arguments so the error reaches the host with this model as sender and the
        /// same message, severity and id.
        /// </summary>
        private void OnError(Common.ErrorEventArgs e)
        {
            OnError(e.Message, e.Severity, e.IDMessage);
        }

        private void OnSetContentView(ContentViewEventArgs e)
        {
            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, e);
            }
        }

        private void moduleManager_SetContentViewRequested(object sender, ContentViewEventArgs e)
        {
            OnSetContentView(e);
        }

        private void moduleManager_ErrorOccurred(object sender, Common.ErrorEventArgs e)
        {
            OnError(e);
        }

        /// <summary>
        /// With several modules, a module closing returns to the selection screen; with only the
        /// built-in module, the whole application is asked to close.
        /// </summary>
        private void moduleManager_CloseRequested(object sender, EventArgs e)
        {
            if (this.MultipleModules)
            {
                this.DisplayDefaultView();
            }
            else
            {
                this.OnCloseRequested();
            }
        }

        private void OnCloseRequested()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The selected module shows its view by raising its own SetContentViewRequested, which
        /// SubscribeEvents forwards to the host.
        /// </summary>
        private void moduleSelectionModel_ModuleSelectionRequested(object sender, EventArgs e)
        {
            IModuleManager moduleManager = this.moduleSelectionTriad.Model.SelectedModule;
            moduleManager.DisplayDefaultView();
        }

        private void moduleSelectionModel_CloseRequested(object sender, EventArgs e)
        {
            this.OnCloseRequested();
        }

        #endregion

        #region IDisposable Members

        private bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Handlers are removed before the modules are disposed, so any module event raised during
        /// disposal no longer reaches this model.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.UnsubscribeEvents();
                    foreach (IModuleManager moduleManager in this.moduleManagers)
                    {
                        moduleManager.Dispose();
                    }
                }
                disposed = true;
            }
        }

        #endregion
    }
}
