/*
 * Writes an operator name and a timestamp into the Factory-level calibration log slot for a
 * parameter. The base class then checks that the reply reports 32 bytes.
 */
using Ralvavik.Calibration;
using Ralvavik.Common;
using Ralvavik.Communication;
using System;
namespace Ralvavik.Protocol.Modbus
{
    public class ValidateCalibrationCommand : AbstractWriteCommand, IValidateCalibrationCommand
    {
        protected override ushort BytesToWrite
        {
            get
            {
                // Matches the two 16-character fields that Encode builds, with one byte per
                // character.
                return 32;
            }
        }

        #region IValidateCalibrationCommand Members

        public int TimeOut
        {
            get
            {
                return 1000;
            }
        }

        public void Encode(byte sensorAddress, Parameter parameter, string operatorName, DateTime date)
        {
            // Parts run from seconds up to year. Year.ToString("00") keeps all four digits, so
            // this string is 14 characters, not 12.
            var time =
                date.Second.ToString("00") +
                date.Minute.ToString("00") +
                date.Hour.ToString("00") +
                date.Day.ToString("00") +
                date.Month.ToString("00") +
                date.Year.ToString("00");
            // Format(16) is applied to each part separately, giving two fields that together make
            // the 32 bytes BytesToWrite assumes.
            var info =
                operatorName.Format(16) +
                time.Format(16);
            CommandBytes = CreateWriteCommandCode(
                sensorAddress,
                MemoryMapping.GetCalibrationLogInformation(Level.Factory, parameter),
                info.GetBytes());
        }

        #endregion
    }
}
