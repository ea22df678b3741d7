using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the level of the temporary calibration.
    /// </summary>
    public interface ISetTemporarySiteIndexCommand : ICommand
    {
        /// <summary>
        /// Encode the level.
        /// </summary>
        void Encode(byte sensorAddress, Level level);
    }
}
