#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve a coefficient value of the current calibration.
    /// </summary>
    public class GetCurrentCalibrationValueCommand : AbstractCommand, IGetCurrentCalibrationValueCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response.
        /// </summary>
        private const byte BytesToRead = 4;

        #endregion

        #region IGetCurrentCalibrationValueCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 9 = byte count + 4 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Value of the coefficient.
        /// </summary>
        public float Value { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="coefficient">Coefficient to read.</param>
        public void Encode(byte sensorAddress, Coefficient coefficient)
        {
            // BytesToRead of 4 becomes a count of 2 registers in the request.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetCurrentValue(coefficient), BytesToRead);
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
            Value = response.GetRange(1, 4).GetReversedFloat();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
