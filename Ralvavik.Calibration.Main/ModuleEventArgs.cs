/*
 * Carries a module name string with an event, set once at construction.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public class ModuleEventArgs : EventArgs
    {
        public ModuleEventArgs(string moduleName)
        {
            ModuleName = moduleName;
        }

        public string ModuleName { get; private set; }
    }
}
