using System;
using System.Drawing;
using System.Reflection;

using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Module.Bootload
{
    /// <summary>
    /// The bootload module: one screen that connects to the bus and loads a firmware file into
    /// every sensor on it at once.
    /// </summary>
    public class ModuleManager : IModuleManager, ISubModuleManager, IDisposable
    {
        #region Attributes

        /// <summary>
        /// The view is built from the interface library the same way the program builds its own
        /// screens, so this assembly needs no reference to it.
        /// </summary>
        private const string UIAssembly = "Ralvavik.Calibration.UI";
        private const string UIAssemblyPath = "Ralvavik.Calibration.UI.";
        private const string BootloadView = "BootloadView";

        private bool disposed;
        private BootloadModel model;
        private IBootloadView view;
        #endregion

        #region Constructors

        public ModuleManager()
        {
            this.model = new BootloadModel();
            this.view = (IBootloadView)Assembly.Load(UIAssembly).CreateInstance(UIAssemblyPath + BootloadView);
            var presenter = new BootloadPresenter(this.model, this.view);

            this.model.CloseRequested += new EventHandler(model_CloseRequested);
            this.model.ErrorOccurred += new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
        }

        #endregion

        #region Events

        public event EventHandler<ContentViewEventArgs> SetContentViewRequested;

        public event EventHandler CloseRequested;

        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;

        #endregion

        #region Public Methods

        public string ModuleName
        {
            get { return Translate.Bootload_BootloadModuleName; }
        }

        public Icon Icon
        {
            get { return SystemIcons.Application; }
        }

        /// <summary>
        /// Choose the view to display upon opening
        /// </summary>
        public void DisplayDefaultView()
        {
            this.model.Refresh();

            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, new ContentViewEventArgs(this.view));
            }
        }

        #endregion

        #region Private Methods

        private void model_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        private void model_ErrorOccurred(object sender, Common.ErrorEventArgs e)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(this, e);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposing the model closes the port.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                this.model.CloseRequested -= new EventHandler(model_CloseRequested);
                this.model.ErrorOccurred -= new EventHandler<Common.ErrorEventArgs>(model_ErrorOccurred);
                this.model.Dispose();
                disposed = true;
            }
        }

        #endregion
    }
}
