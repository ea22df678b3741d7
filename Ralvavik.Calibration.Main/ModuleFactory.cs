/*
 * Builds the list of module managers by scanning a folder for plugin assemblies and creating one
 * object from each match. Files are picked by a configured name prefix and extension, and each is
 * loaded by name. A type named after the file is then instantiated. The list is returned without
 * being cached, so each call loads and creates everything again.
 */
namespace Ralvavik.Calibration.Main
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// The factory to load modules
    /// </summary>
    internal class ModuleFactory : IModuleFactory
    {
        #region Interface implementation

        /// <summary>
        /// Loads the modules.
        /// </summary>
        /// <returns>the loaded modules</returns>
        public IEnumerable<IModuleManager> LoadModules()
        {
            List<IModuleManager> moduleManagers = new List<IModuleManager>();
            string binPath = Ralvavik.Common.Tools.AssemblyPath;
            string searchPattern = Properties.Settings.Default.ModulesRootName;
            // Filters on the bare file name, using a case-sensitive prefix and suffix test against
            // the two settings.
            foreach (string filePath in Directory.EnumerateFiles(binPath))
            {
                string fileName = Path.GetFileName(filePath);
                if (fileName.StartsWith(searchPattern) && fileName.EndsWith(Properties.Settings.Default.DllExtention))
                {
                    // Assembly.Load takes an assembly name, not a path, so the runtime resolves it
                    // through its normal probing.
                    Assembly a = Assembly.Load(Path.GetFileNameWithoutExtension(filePath));
                    // The type name is the file name without its extension, a dot, and the
                    // configured class name.
                    object o = a.CreateInstance(Path.GetFileNameWithoutExtension(filePath) + "." + Properties.Settings.Default.ModuleManagerClass);
                    moduleManagers.Add((IModuleManager)o);
                }
            }

            return moduleManagers;
        }

        #endregion Interface implementation
    }
}
