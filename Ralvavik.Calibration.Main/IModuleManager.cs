using System;
using System.Drawing;

namespace Ralvavik.Calibration.Main
{
    /// <summary>
    /// Defines a module that can execute stand alone scenario or integrated into a global sequence.
    /// </summary>
    public interface IModuleManager : ISubModuleManager, IDisposable
    {
        /// <summary>
        /// Gets the module name
        /// </summary>
        string ModuleName { get; }

        /// <summary>
        /// Shown next to the module name on the module selection screen.
        /// </summary>
        Icon Icon { get; }
    }
}
