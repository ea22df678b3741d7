#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to read current state of compensations.
    /// </summary>
    public class ReadCompensationStatesCommand : AbstractCommand, IReadCompensationsStates
    {
        #region Private constants

        /// <summary>
        /// Bytes to read to get compensations configuration.
        /// </summary>
        private const byte ByteToRead = 2;

        /// <summary>
        /// Mask to isolate compensations configuration.
        /// </summary>
        private const ushort UnitMask = 0x00F0;

        #endregion

        #region IReadCompensationsStates Members

        /// <summary>
        /// Length in bytes that we expect the sensor to send us back.
        /// </summary>
        /// <remarks>
        ///     Expected information is :
        ///     1 bytes for the ACK,
        ///     2 bytes of compensation configuration
        ///     2 bytes of CRC,
        ///     2 bytes of header - sensor address & command code.
        /// </remarks>
        public int ResponseLength
        {
            get
            {
                // 7 = byte count + 2 data bytes + 2 header bytes + 2 CRC bytes.
                return 1 + ByteToRead + 4;
            }
        }

        /// <summary>
        /// List of currently applied compensations.
        /// </summary>
        public Compensation CompensationsStates { get; private set; }

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to read the compensations configuration for.</param>
        public void Encode(byte sensorAddress, Parameter parameter)
        {
            // Reads the same configuration register that ApplyCompensationsCommand writes.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetConfiguration(parameter), ByteToRead);
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            var bytesRead = response.ElementAt(0);
            var configurations = response.GetRange(1, 2).GetReversedUInt16();

            // Keeps only bits 4-7. Every other configuration bit is dropped, so this value cannot
            // stand in for the full configuration word that ApplyCompensationsCommand needs.
            CompensationsStates = (Compensation)(configurations & UnitMask);
            
            // Succeeds only when the sensor reports exactly 2 data bytes.
            return bytesRead == ByteToRead;
        }

        #endregion
    };
}
