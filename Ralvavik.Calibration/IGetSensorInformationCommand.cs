using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the sensor information.
    /// </summary>
    public interface IGetSensorInformationCommand : ICommand
    {
        /// <summary>
        /// Modbus protocol version.
        /// </summary>
        string ModbusProtocol { get; }

        /// <summary>
        /// Serial number.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Firmware version.
        /// </summary>
        string FirmwareVersion { get; }

        /// <summary>
        /// Hardware version.
        /// </summary>
        string HardwareVersion { get; }

        /// <summary>
        /// Temperature unit.
        /// </summary>
        string TemperatureUnit { get; }

        /// <summary>
        /// Parameter 1 unit.
        /// </summary>
        string Parameter1Unit { get; }

        /// <summary>
        /// Parameter 2 unit.
        /// </summary>
        string Parameter2Unit { get; }

        /// <summary>
        /// Parameter 3 unit.
        /// </summary>
        string Parameter3Unit { get; }

        /// <summary>
        /// Parameter 4 unit.
        /// </summary>
        string Parameter4Unit { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
