// Stands in for the sensors (stubs/, not part of the program): one simulated sensor, a register
// map with the side effects that the program's commands need; not a rebuild of their firmware.

#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralvavik.Calibration;
using Ralvavik.Protocol.Modbus;

#endregion

namespace Ralvavik.Stubs.SensorBus
{
    /// <summary>
    ///     One simulated sensor: its address, serial number and description, and its registers
    ///     (MemoryMapping gives their numbers).
    /// </summary>
    public class Sensor
    {
        #region Private constants

        /// <summary>
        ///     Cleaning time of a special function, in ms.
        /// </summary>
        private const int CleaningTime = 3000;

        /// <summary>
        ///     End-of-file record of an Intel-HEX file: the last application line.
        /// </summary>
        private const string LastLine = ":00000001FF";

        #endregion

        #region Private fields

        /// <summary>
        ///     The sensor's registers.
        /// </summary>
        private readonly ushort[] registers = new ushort[0x10000];

        /// <summary>
        ///     End of the cleaning started by the last special function.
        /// </summary>
        private DateTime cleaningEnd = DateTime.MinValue;

        /// <summary>
        ///     True when the boot mode was entered by a broadcast: application lines get no reply.
        /// </summary>
        private bool silentBoot;

        /// <summary>
        ///     Boot lines written since the last header of this sensor (-1: none); the fourth is the
        ///     file's version record.
        /// </summary>
        private int bootLines = -1;

        /// <summary>
        ///     Firmware of the file being loaded ([major, minor]), running once the bootloader ends.
        /// </summary>
        private byte[] loadedFirmware;

        #endregion

        #region C'Tors

        /// <summary>
        ///     Builds a sensor from one line of a sensors file:
        ///     address; serial number; description; firmware; measures (temperature, parameters 1 to 4); units ('-' for none).
        /// </summary>
        /// <param name="line">Fields separated by ';', measures and units separated by spaces.</param>
        public Sensor(string line)
        {
            var fields = line.Split(';').Select(x => x.Trim()).ToArray();
            Address = byte.Parse(fields[0]);
            SerialNumber = fields[1];
            Description = fields[2];
            var firmware = fields.Length > 3 ? fields[3].Split('.') : new[] { "1", "00" };
            var measures = fields.Length > 4 ? fields[4].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
            var units = fields.Length > 5 ? fields[5].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];

            // Information block: serial number, protocol, description, firmware, hardware, 5 units.
            var information = new List<byte>();
            information.AddRange(Text(SerialNumber, 32));
            information.AddRange(new byte[] { 1, 0 });
            information.AddRange(Text(Description, 32));
            information.AddRange(new[] { byte.Parse(firmware[0]), byte.Parse(firmware[1]) });
            information.AddRange(new byte[] { 1, 0 });
            for (var i = 0; i < 5; i++)
            {
                information.AddRange(Text(i < units.Length && units[i] != "-" ? units[i] : string.Empty, 8));
            }
            SetBytes(MemoryMapping.SensorInformation, information.ToArray());

            // Extended information: hardware version 1.00, software revision 0.
            var extended = new byte[92];
            extended[2] = 1;
            Text("RALVAVIK", 8).CopyTo(extended, 14);
            SetBytes(MemoryMapping.ExtendedSensorInformation, extended);

            registers[MemoryMapping.MeasureDuration] = 200;
            registers[MemoryMapping.MovingAverage] = 1;
            SetBytes(MemoryMapping.SetSdi12AddressInstruction, Text("00", 2));
            SetFloat(MemoryMapping.CleanerProcessing, 1f);
            for (var i = 0; i < 5; i++)
            {
                SetFloat((ushort)(MemoryMapping.MeasureValues + 5 + 2 * i), i < measures.Length ? float.Parse(measures[i], System.Globalization.CultureInfo.InvariantCulture) : 0f);
            }
            for (var i = 0; i < 16; i++)
            {
                SetFloat((ushort)(MemoryMapping.ExtendedParametersValues + 16 + 2 * i), 10f + i);
            }
            SetFloat(MemoryMapping.GetCompensation(Compensation.Temperature), 20f);
            SetFloat(MemoryMapping.GetCompensation(Compensation.Pressure), 1013.25f);
            SetBytes(MemoryMapping.GetSiteName(Level.Factory), Text("Factory", 16));
            foreach (Coefficient coefficient in Enum.GetValues(typeof(Coefficient)))
            {
                var value = coefficient == Coefficient.Slope ? 1f : 0f;
                SetFloat(MemoryMapping.GetFactoryValue(coefficient), value);
                SetFloat(MemoryMapping.GetCoefficientValue(Level.Factory, coefficient), value);
                registers[MemoryMapping.GetCoefficientStatus(Level.Factory, coefficient)] = (ushort)CoefficientStatus.IsCalibrated;
            }
            foreach (Parameter parameter in Enum.GetValues(typeof(Parameter)))
            {
                // Default (automatic) range, as the library's single ranges are numbered; no
                // compensation, no auto-clean.
                registers[MemoryMapping.GetConfiguration(parameter)] = 0x0000;
                SetBytes(MemoryMapping.GetCalibrationLogInformation(Level.Factory, parameter), Text("Factory", 16).Concat(Text("00000001012020", 16)).ToArray());
                LoadLevel(Level.Factory, parameter);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Modbus address the sensor answers at.
        /// </summary>
        public byte Address { get; private set; }

        /// <summary>
        ///     Serial number (matched by the broadcast address change).
        /// </summary>
        public string SerialNumber { get; private set; }

        /// <summary>
        ///     Description returned by the identification.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        ///     True between the bootloader erase and its end: raw application lines are taken.
        /// </summary>
        public bool BootMode { get; private set; }

        #endregion

        #region Public methods

        /// <summary>
        ///     Handles one Modbus request (CRC already checked).
        /// </summary>
        /// <param name="frame">Request without its CRC.</param>
        /// <returns>Reply without its CRC, or null when the sensor stays silent.</returns>
        public byte[] Answer(byte[] frame)
        {
            var broadcast = frame[0] == 0;
            if (!broadcast && frame[0] != Address)
            {
                return null;
            }
            var functionCode = frame[1];
            if (functionCode == (byte)FunctionCode.Identification && frame.Length == 2)
            {
                return broadcast ? null : new byte[] { Address, functionCode, 32 }.Concat(Text(Description, 32)).ToArray();
            }
            if (functionCode == (byte)FunctionCode.Read && frame.Length == 6)
            {
                var register = Word(frame, 2);
                var count = Word(frame, 4);
                if (broadcast)
                {
                    return null;
                }
                if (count == 0 || count > 125)
                {
                    return Exception(functionCode, 0x03);
                }
                if (register + count > registers.Length)
                {
                    return Exception(functionCode, 0x02);
                }
                SetFloat(MemoryMapping.CleanerProcessing, DateTime.Now < cleaningEnd ? 0f : 1f);
                return new byte[] { Address, functionCode, (byte)(count * 2) }.Concat(GetBytes(register, count * 2)).ToArray();
            }
            if (functionCode == (byte)FunctionCode.Write && frame.Length >= 7)
            {
                var reply = new byte[] { Address }.Concat(frame.Skip(1).Take(5)).ToArray();
                var exceptionCode = Write(Word(frame, 2), frame.Skip(7).ToArray(), broadcast);
                if (broadcast)
                {
                    return null;
                }
                return exceptionCode == 0 ? reply : Exception(functionCode, exceptionCode);
            }
            return broadcast ? null : Exception(functionCode, 0x01);
        }

        /// <summary>
        ///     Handles one raw application line in boot mode.
        /// </summary>
        /// <param name="line">Intel-HEX line, '\n' included.</param>
        /// <returns>'E' for a bad line, 'K' for the last one, 'O' otherwise; null after a broadcast start.</returns>
        public byte[] AnswerLine(string line)
        {
            var record = line.Trim();
            var reply = record == LastLine ? 'K' : IsHexRecord(record) ? 'O' : 'E';
            return silentBoot ? null : new[] { (byte)reply };
        }

        #endregion

        #region Private methods

        /// <summary>
        ///     Stores a write and applies its side effect.
        /// </summary>
        /// <returns>0, or the Modbus exception code.</returns>
        private byte Write(ushort register, byte[] data, bool broadcast)
        {
            var value = data.Length >= 2 ? Word(data, 0) : (ushort)0;
            if (register == MemoryMapping.LoadBootloader)
            {
                // Header (several lines): its description (lines 2 and 3) must be this sensor's.
                var lines = Encoding.ASCII.GetString(data).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length == 3 && HeaderDescription(lines) != Description)
                {
                    return 0x03;
                }
                bootLines = lines.Length == 3 ? 0 : bootLines < 0 ? -1 : bootLines + 1;
                if (bootLines == 4)
                {
                    // Version record: firmware [minor, major] in hex from column 9.
                    loadedFirmware = new[] { Convert.ToByte(lines[0].Substring(11, 2), 16), Convert.ToByte(lines[0].Substring(9, 2), 16) };
                }
                return 0;
            }
            if (register == MemoryMapping.ChangeAddressBroadcastInstruction)
            {
                if (data.Length >= 34 && Encoding.ASCII.GetString(data, 0, 32).Trim(' ', '\0') == SerialNumber)
                {
                    Address = (byte)Word(data, 32);
                }
                return 0;
            }
            foreach (Parameter parameter in Enum.GetValues(typeof(Parameter)))
            {
                if (register == MemoryMapping.GetCalibrationLogInformation(Level.Factory, parameter))
                {
                    Validate(parameter, data);
                    return 0;
                }
                if (register == MemoryMapping.LoadCalibration(parameter))
                {
                    LoadLevel((Level)value, parameter);
                    return 0;
                }
                if (register == MemoryMapping.DefaultFactoryCoefficients(parameter))
                {
                    LoadLevel(Level.Factory, parameter);
                    return 0;
                }
            }
            SetBytes(register, data);
            switch (register)
            {
                case MemoryMapping.SpecialFunctionInstruction:
                    cleaningEnd = DateTime.Now.AddMilliseconds(CleaningTime);
                    break;
                case MemoryMapping.ChangeAddressInstruction:
                    Address = (byte)value;
                    break;
                case MemoryMapping.ResetTemporaryCoefficient:
                    SetBytes(MemoryMapping.TemporaryCoefficients, new byte[4]);
                    break;
                case MemoryMapping.ResetTemporaryCalibration:
                    SetBytes(MemoryMapping.LevelBlock(Level.Temporary), new byte[0x400]);
                    registers[MemoryMapping.TemporarySiteIndex] = 0;
                    break;
                case MemoryMapping.TemporaryCoefficients:
                    ApplyTemporaryCoefficients();
                    break;
                case MemoryMapping.InitialiseBootloader:
                    BootMode = value == 0x5555;
                    silentBoot = broadcast;
                    break;
                case MemoryMapping.ResetBootloader:
                    BootMode = false;
                    if (loadedFirmware != null)
                    {
                        // Firmware field of the information block (after serial number, protocol and description).
                        SetBytes(MemoryMapping.SensorInformation + 33, loadedFirmware);
                    }
                    loadedFirmware = null;
                    bootLines = -1;
                    break;
            }
            foreach (Reference reference in Enum.GetValues(typeof(Reference)))
            {
                if (register == MemoryMapping.GetReference(reference))
                {
                    SetReference(reference);
                }
            }
            return 0;
        }

        /// <summary>
        ///     A reference of the temporary calibration: the temporary coefficient of the same
        ///     index is computed from it and the measure of parameter 1.
        /// </summary>
        private void SetReference(Reference reference)
        {
            var coefficient = (Coefficient)(int)reference;
            var referenceValue = GetFloat(MemoryMapping.GetReference(reference));
            var gross = GetFloat((ushort)(MemoryMapping.MeasureValues + 5 + 2 * (int)Parameter.One));
            SetFloat(MemoryMapping.GetReferenceValue(Level.Temporary, reference), referenceValue);
            SetFloat(MemoryMapping.GetGrossValue(Level.Temporary, coefficient), gross);
            var value = coefficient == Coefficient.Slope ? (gross == 0f ? 1f : referenceValue / gross) : referenceValue - gross;
            SetFloat(MemoryMapping.GetCoefficientValue(Level.Temporary, coefficient), value);
            registers[MemoryMapping.GetCoefficientStatus(Level.Temporary, coefficient)] = (ushort)CoefficientStatus.IsCalibrated;
        }

        /// <summary>
        ///     The coefficients flagged in the temporary mask become current.
        /// </summary>
        private void ApplyTemporaryCoefficients()
        {
            var mask = (uint)registers[MemoryMapping.TemporaryCoefficients] << 16 | registers[MemoryMapping.TemporaryCoefficients + 1];
            foreach (Coefficient coefficient in Enum.GetValues(typeof(Coefficient)))
            {
                if ((mask & (1u << (int)coefficient)) != 0)
                {
                    SetFloat(MemoryMapping.GetCurrentValue(coefficient), GetFloat(MemoryMapping.GetCoefficientValue(Level.Temporary, coefficient)));
                    registers[MemoryMapping.GetCurrentStatus(coefficient)] = registers[MemoryMapping.GetCoefficientStatus(Level.Temporary, coefficient)];
                }
            }
        }

        /// <summary>
        ///     Validation (written to the factory log slot): the temporary coefficients in use are
        ///     stored in the level chosen by TemporarySiteIndex (none chosen: the first free log
        ///     slot from 2, else 10), with the operator, date and temporary site name, and the
        ///     level becomes current. After a main step of a dry weight calibration (configuration
        ///     bits 11-13 = MainStepValid), the level's other coefficients are postponed.
        /// </summary>
        private void Validate(Parameter parameter, byte[] information)
        {
            var level = (Level)registers[MemoryMapping.TemporarySiteIndex];
            if (level == Level.Temporary)
            {
                level = Enum.GetValues(typeof(Level)).Cast<Level>().Where(x => x > Level.Factory).FirstOrDefault(x => registers[MemoryMapping.GetCalibrationLogInformation(x, parameter)] == 0);
                level = level == Level.Temporary ? Level.Site10 : level;
            }
            if (registers[MemoryMapping.GetSiteName(Level.Temporary)] != 0)
            {
                Array.Copy(registers, MemoryMapping.GetSiteName(Level.Temporary), registers, MemoryMapping.GetSiteName(level), 8);
            }
            var mask = (uint)registers[MemoryMapping.TemporaryCoefficients] << 16 | registers[MemoryMapping.TemporaryCoefficients + 1];
            var mainStepValid = (registers[MemoryMapping.GetConfiguration(parameter)] >> 11 & 0x7) == (int)DryWeightStatus.MainStepValid;
            foreach (Coefficient coefficient in Enum.GetValues(typeof(Coefficient)))
            {
                if ((mask & (1u << (int)coefficient)) != 0)
                {
                    Array.Copy(registers, MemoryMapping.GetCoefficientValue(Level.Temporary, coefficient), registers, MemoryMapping.GetCoefficientValue(level, coefficient), 2);
                    Array.Copy(registers, MemoryMapping.GetGrossValue(Level.Temporary, coefficient), registers, MemoryMapping.GetGrossValue(level, coefficient), 2);
                    Array.Copy(registers, MemoryMapping.GetReferenceValue(Level.Temporary, (Reference)(int)coefficient), registers, MemoryMapping.GetReferenceValue(level, (Reference)(int)coefficient), 2);
                    registers[MemoryMapping.GetCoefficientStatus(level, coefficient)] = registers[MemoryMapping.GetCoefficientStatus(Level.Temporary, coefficient)];
                }
                else if (mainStepValid)
                {
                    registers[MemoryMapping.GetCoefficientStatus(level, coefficient)] = (ushort)CoefficientStatus.Postponed;
                }
            }
            SetBytes(MemoryMapping.GetCalibrationLogInformation(level, parameter), information);
            LoadLevel(level, parameter);
        }

        /// <summary>
        ///     A level's calibrated coefficients, their statuses and the level's log become the
        ///     current calibration.
        /// </summary>
        private void LoadLevel(Level level, Parameter parameter)
        {
            foreach (Coefficient coefficient in Enum.GetValues(typeof(Coefficient)))
            {
                if ((registers[MemoryMapping.GetCoefficientStatus(level, coefficient)] & (int)CoefficientStatus.IsCalibrated) == 0)
                {
                    continue;
                }
                SetFloat(MemoryMapping.GetCurrentValue(coefficient), GetFloat(MemoryMapping.GetCoefficientValue(level, coefficient)));
                registers[MemoryMapping.GetCurrentStatus(coefficient)] = registers[MemoryMapping.GetCoefficientStatus(level, coefficient)];
            }
            Array.Copy(registers, MemoryMapping.GetCalibrationLogInformation(level, parameter), registers, MemoryMapping.GetCurrentCalibrationLogInformation(parameter), 16);
        }

        /// <summary>
        ///     Description held in an .a43 header: 32 hex characters from each of lines 2 and 3.
        /// </summary>
        private static string HeaderDescription(string[] lines)
        {
            var hex = string.Concat(lines[1].Skip(9).Take(32)) + string.Concat(lines[2].Skip(9).Take(32));
            var text = new StringBuilder();
            for (var i = 0; i + 1 < hex.Length; i += 2)
            {
                text.Append((char)Convert.ToByte(hex.Substring(i, 2), 16));
            }
            return text.ToString().TrimEnd(' ', '\0');
        }

        /// <summary>
        ///     True for an Intel-HEX record whose checksum is right.
        /// </summary>
        private static bool IsHexRecord(string record)
        {
            if (record.Length < 11 || record[0] != ':' || record.Length % 2 == 0)
            {
                return false;
            }
            try
            {
                var sum = 0;
                for (var i = 1; i < record.Length; i += 2)
                {
                    sum += Convert.ToByte(record.Substring(i, 2), 16);
                }
                return (sum & 0xFF) == 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private byte[] Exception(byte functionCode, byte code)
        {
            return new[] { Address, (byte)(functionCode | 0x80), code };
        }

        private static ushort Word(byte[] data, int index)
        {
            return (ushort)(data[index] << 8 | data[index + 1]);
        }

        private static byte[] Text(string text, int length)
        {
            return Encoding.ASCII.GetBytes(text.PadRight(length, '\0').Substring(0, length));
        }

        private void SetBytes(int register, byte[] data)
        {
            for (var i = 0; i < data.Length && register + i / 2 < registers.Length; i++)
            {
                var shift = i % 2 == 0 ? 8 : 0;
                registers[register + i / 2] = (ushort)(registers[register + i / 2] & ~(0xFF << shift) | data[i] << shift);
            }
        }

        private byte[] GetBytes(int register, int length)
        {
            var data = new byte[length];
            for (var i = 0; i < length; i++)
            {
                data[i] = (byte)(registers[register + i / 2] >> (i % 2 == 0 ? 8 : 0));
            }
            return data;
        }

        private void SetFloat(ushort register, float value)
        {
            SetBytes(register, BitConverter.GetBytes(value).Reverse().ToArray());
        }

        private float GetFloat(ushort register)
        {
            return BitConverter.ToSingle(GetBytes(register, 4).Reverse().ToArray(), 0);
        }

        #endregion
    }
}
