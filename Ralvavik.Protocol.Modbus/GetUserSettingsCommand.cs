#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve user settings.
    /// </summary>
    public class GetUserSettingsCommand : AbstractCommand, IGetUserSettingsCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 10;

        #endregion

        #region IGetUserSettingsCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is : 1 bytes for the status,
        ///     10 bytes of data,
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            // 15 = byte count + 10 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     User settings retrieved from the sensor.
        /// </summary>
        public short[] Settings { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Reads 5 consecutive registers starting at the user-setting offset.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryOffset.UserSettingOffset, BytesToRead);
        }

        /// <summary>
        ///     Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            Settings = new short[5];

            byte bytesRead = response.ElementAt(0);
            // Setting i sits at bytes 1+2i and 2+2i, so setting 4 is at bytes 9-10.
            for (byte i = 0; i < 5; i++)
            {
                Settings[i] = response.GetRange(1 + 2*i, 2).GetReversedInt16();
            }

            // Settings is filled before this check.
            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
