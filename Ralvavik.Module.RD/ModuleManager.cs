using System;
using System.Drawing;
using System.Reflection;

using Ralvavik.Calibration.Main;
using Ralvavik.Resources;

namespace Ralvavik.Module.RD
{
    /// <summary>
    /// The RD module. It has one screen and no model: Back on that screen returns to the module
    /// selection.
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
        private const string RDView = "RDView";

        private bool disposed;
        private IRDView view;
        #endregion

        #region Constructors

        public ModuleManager()
        {
            this.view = (IRDView)Assembly.Load(UIAssembly).CreateInstance(UIAssemblyPath + RDView);
            this.view.CloseRequested += new EventHandler(view_CloseRequested);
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
            get { return Translate.RD_RDModuleName; }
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
            if (SetContentViewRequested != null)
            {
                SetContentViewRequested(this, new ContentViewEventArgs(this.view));
            }
        }

        #endregion

        #region Private Methods

        private void view_CloseRequested(object sender, EventArgs e)
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (!disposed)
            {
                this.view.CloseRequested -= new EventHandler(view_CloseRequested);
                disposed = true;
            }
        }

        #endregion
    }
}
