using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the site name of a level.
    /// </summary>
    public interface IGetSiteNameCommand : ICommand
    {
        /// <summary>
        /// The site name.
        /// </summary>
        string SiteName { get; }

        /// <summary>
        /// Encode the command for a level.
        /// </summary>
        void Encode(byte sensorAddress, Level level);
    }
}
