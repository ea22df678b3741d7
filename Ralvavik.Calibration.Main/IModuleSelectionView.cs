using System;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Lists the modules and reports the one the user picked.
    /// </summary>
    public interface IModuleSelectionView : IView
    {
        /// <summary>
        /// Carries the picked module's name, which the model looks up among its managers.
        /// </summary>
        event EventHandler<ModuleEventArgs> LoadModuleRequested;

        /// <summary>
        /// Loads a module's user control
        /// </summary>
        /// <param name="moduleName">The module's name</param>
        /// <param name="icon">The module's icon</param>
        void LoadModules(string moduleName, System.Drawing.Icon icon);
    }
}
