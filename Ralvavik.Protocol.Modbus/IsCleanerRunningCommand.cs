#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to get running cleaner value.
    /// </summary>
    public class IsCleanerRunningCommand : AbstractCommand, IIsCleanerRunningCommand
    {
        #region Private constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 4;

        #endregion

        #region IIsCleanerRunningCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is : 1 bytes for the status,
        ///     4 bytes of data,
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            // 9 = address + function + byte count + 4 data bytes + 2 CRC bytes.
            get { return 9; }
        }

        /// <summary>
        ///     Flag that tends to 0 when cleaner is ON and tends to 1 when cleaner is completed.
        /// </summary>
        public float Running { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // BytesToRead of 4 becomes a count of 2 registers in the request.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.CleanerProcessing, BytesToRead);
        }

        /// <summary>
        ///     Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            // Reset first, but an exception in the read below leaves it at 0.
            Running = 0;
            byte bytesRead = response.ElementAt(0);
            Running = response.GetRange(1, 4).GetReversedFloat();

            // Succeeds only when the sensor reports exactly 4 data bytes. Running is set either
            // way.
            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
