#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve all Parameters Values.
    /// </summary>
    public class GetExtendedParametersValuesCommand : AbstractCommand, IGetExtendedParametersValuesCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response: 16 statuses and 16 values.
        /// </summary>
        private const byte BytesToRead = 96;

        #endregion

        #region IGetParametersValuesCommand Members

        /// <summary>
        /// Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Status are sent as uint16 hence, the total length goes to :
        ///     1 byte (status)
        ///     2 bytes CRC
        ///     2 bytes header,
        ///     2*Status Length
        ///     4*Value Length
        /// </remarks>
        public int ResponseLength
        {
            // 101 = byte count + 96 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        /// Each parameter status.
        /// </summary>
        public MeasureStatus[] Status { get; private set; }

        /// <summary>
        /// Each parameters values.
        /// </summary>
        public float[] Values { get; private set; }

        /// <summary>
        /// Determines if verbose should be printed to trace.
        /// </summary>
        public new bool Log
        {
            // Hides the base Log. It only takes effect through a reference of this class's type.
            get
            {
                return false;
            }
        }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // 96 bytes are requested as 48 registers.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.ExtendedParametersValues, BytesToRead);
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

            // New arrays on every decode, so any array a caller already holds is left unchanged.
            Values = new float[16];
            Status = new MeasureStatus[16];

            // Layout: 16 two-byte statuses fill bytes 1-32, then 16 four-byte floats fill bytes
            // 33-96. Index 3 reads status bytes 7-8 and value bytes 45-48.
            for (var i = 0; i < 16; i++)
            {
                var status = response.GetRange(1 + 2*i, 2).GetReversedUInt16();
                Status[i] = (MeasureStatus) status;
                Values[i] = response.GetRange(1 + 32 + 4*i, 4).GetReversedFloat();
            }

            // Arrays are filled before this check, so they exist even when the result is false.
            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
