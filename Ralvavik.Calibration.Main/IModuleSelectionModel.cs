using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Model for picking which calibration module runs.
    /// </summary>
    interface IModuleSelectionModel : IModel
    {
        /// <summary>
        /// Raised after LoadModule has set SelectedModule.
        /// </summary>
        event EventHandler ModuleSelectedEvent;

        /// <summary>
        /// Gets the selected module
        /// </summary>
        IModuleManager SelectedModule { get; }

        /// <summary>
        /// Gets the module manager names
        /// </summary>
        IEnumerable<IModuleManager> ModuleManagers { get; }

        /// <summary>
        /// Loads the selected module
        /// </summary>
        /// <param name="moduleName">The module name</param>
        void LoadModule(string moduleName);
    }
}
