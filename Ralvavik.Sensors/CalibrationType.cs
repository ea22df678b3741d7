/*
 * Enumerates two calibration kinds, Site and Log.
 */
namespace Ralvavik.Sensors
{
    public enum CalibrationType
    {
        Site,
        Log
    }
}
