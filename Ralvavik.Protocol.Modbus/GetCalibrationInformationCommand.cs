#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;
using Ralvavik.Resources;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to retrieve the operator and the date of a calibration, as
    ///     ValidateCalibrationCommand writes them.
    /// </summary>
    public class GetCalibrationInformationCommand : AbstractCommand, IGetCalibrationInformationCommand
    {
        #region constants

        /// <summary>
        ///     Bytes to get from the command response: 16 characters of operator name and 16 of date.
        /// </summary>
        private const byte BytesToRead = 32;

        #endregion

        #region IGetCalibrationInformationCommand Members

        /// <summary>
        ///     Length in bytes that we expect the sensor to send us back.
        /// </summary>
        public int ResponseLength
        {
            // 37 = byte count + 32 data bytes + 2 header bytes + 2 CRC bytes.
            get { return 1 + BytesToRead + 4; }
        }

        /// <summary>
        ///     Name of the operator.
        /// </summary>
        public string OperatorName { get; private set; }

        /// <summary>
        ///     Date, as the translation culture writes it; sent seconds first and year last
        ///     (ssmmhhDDMMYYYY), kept as sent when it is not such a date.
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="level">Level to read.</param>
        /// <param name="parameter">Parameter to read.</param>
        public void Encode(byte sensorAddress, Level level, Parameter parameter)
        {
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetCalibrationLogInformation(level, parameter), BytesToRead);
        }

        /// <summary>
        ///     Encode the parameters in a form supported by the command, for the current calibration.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="parameter">Parameter to read.</param>
        public void Encode(byte sensorAddress, Parameter parameter)
        {
            CommandBytes = CreateReadCommandCode(sensorAddress, MemoryMapping.GetCurrentCalibrationLogInformation(parameter), BytesToRead);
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
            OperatorName = response.GetRange(1, 16).GetString().Trim();
            Date = response.GetRange(17, 16).GetString().Trim();
            DateTime date;
            if (DateTime.TryParseExact(Date, "ssmmHHddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                Date = date.ToString(Translate.CultureInfo);
            }

            return bytesRead == BytesToRead;
        }

        #endregion
    };
}
