#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to identify the sensor at an address.
    /// </summary>
    public class IdentificationCommand : AbstractCommand, IIdentificationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes of the description sent back by the sensor.
        /// </summary>
        private const byte BytesToRead = 32;

        #endregion

        #region IIdentificationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is : 1 byte for the byte count,
        ///     32 bytes of description,
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            // 37 = byte count + 32 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     A scan asks every address in turn, most of them empty: the wait is kept short.
        /// </summary>
        public new int TimeOut
        {
            get { return 100; }
        }

        /// <summary>
        ///     Description of the sensor.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Cleared so that a sensor which does not answer leaves no description.
            Description = string.Empty;
            CommandBytes = CreateCommandCode(sensorAddress);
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
            Description = response.GetRange(1, BytesToRead).GetString().Trim();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
