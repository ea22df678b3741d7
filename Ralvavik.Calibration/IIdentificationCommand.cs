using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command identifying the sensor at an address.
    /// </summary>
    public interface IIdentificationCommand : ICommand
    {
        /// <summary>
        /// Description of the sensor, empty when none answered.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
