#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the duration of a measure.
    /// </summary>
    public class GetMeasureDurationCommand : AbstractCommand, IGetMeasureDurationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 2;

        #endregion

        #region IGetMeasureDurationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 7 = byte count + 2 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Duration of a measure in ms.
        /// </summary>
        public ushort MeasureDuration { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Requests 1 register.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.MeasureDuration, BytesToRead);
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
            MeasureDuration = response.GetRange(1, 2).GetReversedUInt16();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
