#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve sensor information.
    /// </summary>
    public class GetSensorInformationCommand : AbstractCommand, IGetSensorInformationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response: serial number (32), protocol (2),
        ///     description (32), firmware (2), hardware (2), 5 units (8 each).
        /// </summary>
        private const byte BytesToRead = 110;

        /// <summary>
        ///     Length of a unit.
        /// </summary>
        private const int UnitLength = 8;

        #endregion

        #region IGetSensorInformationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 115 = byte count + 110 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Modbus protocol version.
        /// </summary>
        public string ModbusProtocol { get; private set; }

        /// <summary>
        ///     Serial number.
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        ///     Description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        ///     Firmware version.
        /// </summary>
        public string FirmwareVersion { get; private set; }

        /// <summary>
        ///     Hardware version.
        /// </summary>
        public string HardwareVersion { get; private set; }

        /// <summary>
        ///     Temperature unit.
        /// </summary>
        public string TemperatureUnit { get; private set; }

        /// <summary>
        ///     Parameter 1 unit.
        /// </summary>
        public string Parameter1Unit { get; private set; }

        /// <summary>
        ///     Parameter 2 unit.
        /// </summary>
        public string Parameter2Unit { get; private set; }

        /// <summary>
        ///     Parameter 3 unit.
        /// </summary>
        public string Parameter3Unit { get; private set; }

        /// <summary>
        ///     Parameter 4 unit.
        /// </summary>
        public string Parameter4Unit { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // 110 bytes are requested as 55 registers.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.SensorInformation, BytesToRead);
        }

        /// <summary>
        ///     Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            byte bytesRead = response.ElementAt(0);

            SerialNumber = response.GetRange(1, 32).GetString().Trim();
            // Versions are major byte, then the minor byte padded to two digits: two spaces give
            // "32.32".
            ModbusProtocol = response.ElementAt(33) + "." + response.ElementAt(34).ToString("00");
            Description = response.GetRange(35, 32).GetString().Trim();
            FirmwareVersion = response.ElementAt(67) + "." + response.ElementAt(68).ToString("00");
            HardwareVersion = response.ElementAt(69) + "." + response.ElementAt(70).ToString("00");
            TemperatureUnit = response.GetRange(71, UnitLength).GetString().Trim();
            Parameter1Unit = response.GetRange(71 + UnitLength, UnitLength).GetString().Trim();
            Parameter2Unit = response.GetRange(71 + 2 * UnitLength, UnitLength).GetString().Trim();
            Parameter3Unit = response.GetRange(71 + 3 * UnitLength, UnitLength).GetString().Trim();
            Parameter4Unit = response.GetRange(71 + 4 * UnitLength, UnitLength).GetString().Trim();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
