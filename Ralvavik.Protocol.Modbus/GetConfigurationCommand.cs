#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the configuration word of a parameter.
    /// </summary>
    public class GetConfigurationCommand : AbstractCommand, IGetConfigurationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 2;

        #endregion

        #region IGetConfigurationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 7 = byte count + 2 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Configuration word (compensations, range, dry weight, auto-clean).
        /// </summary>
        public ushort Configuration { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to read.</param>
        public void Encode(byte sensorAddress, Parameter parameter)
        {
            // Reads the whole word that ReadCompensationStatesCommand masks.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetConfiguration(parameter), BytesToRead);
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
            Configuration = response.GetRange(1, 2).GetReversedUInt16();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
