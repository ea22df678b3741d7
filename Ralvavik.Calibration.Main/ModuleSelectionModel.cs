/*
 * Holds a choice among the given module managers, starting at the first, and announces each new
 * choice and each close request through events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvavik.Calibration.Main
{
    internal class ModuleSelectionModel : IModuleSelectionModel
    {
        public IModuleManager SelectedModule { get; private set; }
        public IEnumerable<IModuleManager> ModuleManagers { get; private set; }

        public event EventHandler CloseRequested;
        public event EventHandler ModuleSelectedEvent;


        public ModuleSelectionModel(IEnumerable<IModuleManager> moduleManagers)
        {
            // The sequence is stored as given and enumerated again on each LoadModule; an empty
            // one makes First throw here.
            this.ModuleManagers = moduleManagers;
            // Set the default selection to the first module manager
            this.SelectedModule = this.ModuleManagers.First();
        }

        public void LoadModule(string moduleName)
        {
            // First throws InvalidOperationException when no module has that name; the selection
            // is updated before ModuleSelectedEvent fires, so handlers read the new one.
            this.SelectedModule = this.ModuleManagers.Where(x => x.ModuleName == moduleName).First();

            if (this.ModuleSelectedEvent != null)
            {
                this.ModuleSelectedEvent(this, EventArgs.Empty);
            }
        }

        public void Close()
        {
            OnCloseRequested();
        }

        private void OnCloseRequested()
        {
            if (this.CloseRequested != null)
            {
                this.CloseRequested(this, EventArgs.Empty);
            }
        }
    }
}
