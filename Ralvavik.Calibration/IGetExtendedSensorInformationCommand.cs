using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the extended sensor information.
    /// </summary>
    public interface IGetExtendedSensorInformationCommand : ICommand
    {
        /// <summary>
        /// Software revision of the firmware.
        /// </summary>
        int SoftwareRevision { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
