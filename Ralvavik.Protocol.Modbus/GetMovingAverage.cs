#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the number of samples used for the moving average.
    /// </summary>
    public class GetMovingAverage : AbstractCommand, IGetMovingAverage
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte ByteToRead = 2;

        #endregion

        #region IGetMovingAverage Members

        /// <summary>
        /// Number of samples to compute moving average.
        /// </summary>
        public ushort Value { get; private set; }

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is : 1 bytes for the status,
        ///     2 bytes of data,
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            // 7 = address + function + byte count + 2 data bytes + 2 CRC bytes.
            get { return 7; }
        }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Requests 1 register.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.MovingAverage, ByteToRead);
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
            // Value is assigned before the byte count is checked, so it may hold data from a
            // malformed reply.
            Value = response.GetRange(1, 2).GetReversedUInt16();

            // Succeeds only when the sensor reports exactly 2 data bytes.
            return bytesRead == ByteToRead;
        }

        #endregion
    };
}
