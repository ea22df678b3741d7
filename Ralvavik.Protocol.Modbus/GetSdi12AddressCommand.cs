#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to retrieve sensor SDI12 address.
    /// </summary>
    public class GetSdi12AddressCommand : AbstractCommand, IGetSdi12AddressCommand
    {
        /// <summary>
        /// Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 2;

        #region IGetSdi12AddressCommand Members

        /// <summary>
        /// Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>Expected information is : 1 bytes for the status,
        ///                                   2 bytes of data,
        ///                                   2 bytes of CRC,
        ///                                   2 bytes of header - sensor address & command code.</remarks>
        public int ResponseLength
        {
            get
            {
                // 7 = address + function + byte count + 2 data bytes + 2 CRC bytes.
                return 7;
            }
        }

        /// <summary>
        /// SDI-12 address retrieved from the device.
        /// </summary>
        public byte? Address { get; private set; }

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Reads from the same register that SetSdi12AddressCommand writes.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.SetSdi12AddressInstruction, BytesToRead);
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            byte buffer;

            var bytes = response.ElementAt(0);

            // The two data bytes are read as ASCII digits. Text that does not parse as a byte
            // leaves Address null.
            if (byte.TryParse(response.GetRange(1, 2).GetString(), out buffer))
            {
                Address = buffer;
            }
            else
            {
                Address = null;
            }

            // Address may be null even when this returns true.
            return bytes == BytesToRead;
        }

        #endregion
    };
}
