#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to retrieve sensor Factory and coefficients values.
    /// </summary>
    public class GetFactoryCoefficientValueCommand : AbstractCommand, IGetFactoryCoefficientValueCommand
    {
        /// <summary>
        /// Bytes to get from a Get Factory command response.
        /// </summary>
        private const byte BytesToRead = 4;

        #region IGetFactoryCoefficientValueCommand Members

        /// <summary>
        /// Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>Expected information is : 1 bytes for the status,
        ///                                   4 bytes of data,
        ///                                   2 bytes of CRC,
        ///                                   2 bytes of header - sensor address & command code.</remarks>
        public int ResponseLength
        {
            get
            {
                // 9 = address + function + byte count + 4 data bytes + 2 CRC bytes. Must match
                // BytesToRead.
                return 9;
            }
        }

        /// <summary>
        /// Value retrieved from the sensor.
        /// </summary>
        public float Value { get; private set; }

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="coefficient">Coefficient to retrieve value from.</param>
        public void Encode(byte sensorAddress, Coefficient coefficient)
        {
            // BytesToRead of 4 becomes a count of 2 registers in the request.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetFactoryValue(coefficient), BytesToRead);
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            // The reply's byte count is checked only after decoding, so Value is set even when the
            // result is false.
            byte bytesRead = response.ElementAt(0);
            // Reads a big-endian float from the 4 data bytes. Throws if the reply is shorter than
            // 5 bytes after the header.
            Value = response.GetRange(1, 4).GetReversedFloat();

            // Succeeds only when the sensor reports exactly 4 data bytes.
            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
