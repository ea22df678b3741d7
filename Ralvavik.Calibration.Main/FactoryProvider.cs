/*
 * Holds three settable static factories shared across the assembly; each stays null until
 * something assigns it.
 */
namespace Ralvavik.Calibration.Main
{
    internal static class FactoryProvider
    {
        public static IModuleFactory ModuleFactory { get; set; }

        public static IModelFactory ModelFactory { get; set; }

        public static IViewFactory ViewFactory { get; set; }
    }
}
