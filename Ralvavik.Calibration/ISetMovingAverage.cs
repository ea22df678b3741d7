using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the moving average.
    /// </summary>
    public interface ISetMovingAverage : ICommand
    {
        /// <summary>
        /// Encode the moving average.
        /// </summary>
        void Encode(byte sensorAddress, ushort value);
    }
}
