#region

using System.Collections.Generic;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the temperature and the four parameters values.
    /// </summary>
    public class GetMeasureValuesCommand : AbstractCommand, IGetMeasureValuesCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response: 5 statuses and 5 values.
        /// </summary>
        private const byte BytesToRead = 30;

        #endregion

        #region IGetMeasureValuesCommand Members

        /// <summary>
        /// Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 35 = byte count + 30 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        /// Measures are read on a timer: kept out of the log, as TakeMeasuresCommand.
        /// </summary>
        public new bool Log
        {
            get { return false; }
        }

        /// <summary>
        /// Status of the temperature.
        /// </summary>
        public MeasureStatus TemperatureStatus { get; private set; }

        /// <summary>
        /// Status of parameter 1.
        /// </summary>
        public MeasureStatus Parameter1Status { get; private set; }

        /// <summary>
        /// Status of parameter 2.
        /// </summary>
        public MeasureStatus Parameter2Status { get; private set; }

        /// <summary>
        /// Status of parameter 3.
        /// </summary>
        public MeasureStatus Parameter3Status { get; private set; }

        /// <summary>
        /// Status of parameter 4.
        /// </summary>
        public MeasureStatus Parameter4Status { get; private set; }

        /// <summary>
        /// Value of the temperature.
        /// </summary>
        public float TemperatureValue { get; private set; }

        /// <summary>
        /// Value of parameter 1.
        /// </summary>
        public float Parameter1Value { get; private set; }

        /// <summary>
        /// Value of parameter 2.
        /// </summary>
        public float Parameter2Value { get; private set; }

        /// <summary>
        /// Value of parameter 3.
        /// </summary>
        public float Parameter3Value { get; private set; }

        /// <summary>
        /// Value of parameter 4.
        /// </summary>
        public float Parameter4Value { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // 30 bytes are requested as 15 registers.
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.MeasureValues, BytesToRead);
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

            // Layout: 5 two-byte statuses fill bytes 1-10, then 5 four-byte floats fill bytes
            // 11-30, temperature first.
            TemperatureStatus = (MeasureStatus) response.GetRange(1, 2).GetReversedUInt16();
            Parameter1Status = (MeasureStatus) response.GetRange(3, 2).GetReversedUInt16();
            Parameter2Status = (MeasureStatus) response.GetRange(5, 2).GetReversedUInt16();
            Parameter3Status = (MeasureStatus) response.GetRange(7, 2).GetReversedUInt16();
            Parameter4Status = (MeasureStatus) response.GetRange(9, 2).GetReversedUInt16();
            TemperatureValue = response.GetRange(11, 4).GetReversedFloat();
            Parameter1Value = response.GetRange(15, 4).GetReversedFloat();
            Parameter2Value = response.GetRange(19, 4).GetReversedFloat();
            Parameter3Value = response.GetRange(23, 4).GetReversedFloat();
            Parameter4Value = response.GetRange(27, 4).GetReversedFloat();

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
