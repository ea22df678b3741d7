/*
 * Declares a factory that yields the available module managers.
 */
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    internal interface IModuleFactory
    {
        IEnumerable<IModuleManager> LoadModules();
    }
}
