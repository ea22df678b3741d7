#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrive Gross value of a Level/Coefficient/Model.
    /// </summary>
    public class GetGrossValueCommand : AbstractCommand, IGetLogValueCommand
    {
        #region Private constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 4;

        #endregion

        #region IGetGrossValueCommand Members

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
        ///     Gross value of the level/coefficient.
        /// </summary>
        public float Value { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="level">Level to command.</param>
        /// <param name="coefficient">Coefficient to gross value from.</param>
        public void Encode(byte sensorAddress, Level level, Coefficient coefficient)
        {
            // Level and coefficient together choose one register address.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetGrossValue(level, coefficient),
                                                 BytesToRead);
        }

        /// <summary>
        ///     Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            var bytesRead = response.ElementAt(0);
            // Value is set before the byte count is checked.
            Value = response.GetRange(1, 4).GetReversedFloat();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
