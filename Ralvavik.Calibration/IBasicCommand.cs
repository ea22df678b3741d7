using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sent to one sensor with no other argument.
    /// </summary>
    public interface IBasicCommand : ICommand
    {
        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
