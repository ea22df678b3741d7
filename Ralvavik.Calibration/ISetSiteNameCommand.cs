using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the site name of a level.
    /// </summary>
    public interface ISetSiteNameCommand : ICommand
    {
        /// <summary>
        /// Encode the level and the site name.
        /// </summary>
        void Encode(byte sensorAddress, Level level, string siteName);
    }
}
