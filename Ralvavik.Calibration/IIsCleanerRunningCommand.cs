using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the cleaner state.
    /// </summary>
    public interface IIsCleanerRunningCommand : ICommand
    {
        /// <summary>
        /// 0 while cleaning, 1 when done.
        /// </summary>
        float Running { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
