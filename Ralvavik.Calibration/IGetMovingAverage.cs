using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the moving average.
    /// </summary>
    public interface IGetMovingAverage : ICommand
    {
        /// <summary>
        /// The moving average.
        /// </summary>
        ushort Value { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
