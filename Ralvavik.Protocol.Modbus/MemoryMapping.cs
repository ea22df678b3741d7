using Ralvavik.Calibration;

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Register map of the sensors: the first register of each value read or written by the
    ///     Modbus commands. Registers are 16 bits; a float or a 32-bit value takes two registers
    ///     (high word first), a string two characters per register (first character in the high byte).
    /// </summary>
    /// <remarks>
    ///     0x0001 - 0x0020  instructions and single values (0x0001: special functions, written by
    ///                      SetSpecialFunctionCommand)
    ///     0x0030 - 0x007F  user settings, configuration words, compensations
    ///     0x0100 - 0x01FF  information and measure blocks
    ///     0x0200 - 0x027E  bootloader lines
    ///     0x0400 - 0x05FF  factory and current calibration values, references, log of the current
    ///                      calibration, per parameter instructions
    ///     0x1000 + level * 0x0200  one block per calibration level (see LevelBlock)
    /// </remarks>
    public static class MemoryMapping
    {
        #region Instructions and single values

        /// <summary>
        ///     Special function (0x8101 + function), W, 1 register.
        /// </summary>
        public const ushort SpecialFunctionInstruction = 0x0001;

        /// <summary>
        ///     Measure start, one bit per parameter (bit 0 temperature), W, 1 register.
        /// </summary>
        public const ushort TakeMeasureInstruction = 0x0002;

        /// <summary>
        ///     New Modbus address of the sensor, W, 1 register.
        /// </summary>
        public const ushort ChangeAddressInstruction = 0x0003;

        /// <summary>
        ///     SDI-12 address (0x00, ASCII digit), R/W, 1 register.
        /// </summary>
        public const ushort SetSdi12AddressInstruction = 0x0004;

        /// <summary>
        ///     Level used by the temporary calibration, W, 1 register.
        /// </summary>
        public const ushort TemporarySiteIndex = 0x0005;

        /// <summary>
        ///     Reset of the temporary calibration (1), W, 1 register.
        /// </summary>
        public const ushort ResetTemporaryCalibration = 0x0006;

        /// <summary>
        ///     Reset of the temporary coefficients (1), W, 1 register.
        /// </summary>
        public const ushort ResetTemporaryCoefficient = 0x0007;

        /// <summary>
        ///     Moving average, R/W, 1 register.
        /// </summary>
        public const ushort MovingAverage = 0x0008;

        /// <summary>
        ///     Duration of a measure in ms, R, 1 register.
        /// </summary>
        public const ushort MeasureDuration = 0x0009;

        /// <summary>
        ///     Temporary coefficients in use, one bit per coefficient, R/W, 2 registers.
        /// </summary>
        public const ushort TemporaryCoefficients = 0x000A;

        /// <summary>
        ///     Cleaner state (float, 0 while cleaning, 1 when done), R, 2 registers.
        /// </summary>
        public const ushort CleanerProcessing = 0x000C;

        /// <summary>
        ///     Bootloader memory erase (0x5555), W, 1 register.
        /// </summary>
        public const ushort InitialiseBootloader = 0x000E;

        /// <summary>
        ///     Bootloader end, back to the application (0x0000), W, 1 register.
        /// </summary>
        public const ushort ResetBootloader = 0x000F;

        /// <summary>
        ///     Broadcast address change: serial number (32 characters) then new address, W, 17 registers.
        /// </summary>
        public const ushort ChangeAddressBroadcastInstruction = 0x0010;

        #endregion

        #region Blocks

        /// <summary>
        ///     Serial number (32), protocol (2), description (32), firmware (2), hardware (2),
        ///     5 units (8 each), R, 55 registers.
        /// </summary>
        public const ushort SensorInformation = 0x0100;

        /// <summary>
        ///     Extended sensor information, R, 46 registers.
        /// </summary>
        public const ushort ExtendedSensorInformation = 0x0140;

        /// <summary>
        ///     5 statuses then 5 floats (temperature, parameters 1 to 4), R, 15 registers.
        /// </summary>
        public const ushort MeasureValues = 0x0180;

        /// <summary>
        ///     16 statuses then 16 floats, R, 48 registers.
        /// </summary>
        public const ushort ExtendedParametersValues = 0x01A0;

        /// <summary>
        ///     Bootloader lines (ASCII Intel-HEX), W, up to 127 registers.
        /// </summary>
        public const ushort LoadBootloader = 0x0200;

        #endregion

        #region Per parameter, compensation, coefficient, reference

        /// <summary>
        ///     Configuration word of a parameter (compensations bits 4-7, range bits 8-10, dry
        ///     weight bits 11-13, auto-clean bit 14), R/W, 1 register.
        /// </summary>
        public static ushort GetConfiguration(Parameter parameter)
        {
            return (ushort)(0x0040 + (int)parameter);
        }

        /// <summary>
        ///     Compensation value (float), R/W, 2 registers: 0x0050 + 2 per flag bit.
        /// </summary>
        public static ushort GetCompensation(Compensation compensation)
        {
            return (ushort)(0x0050 + ((int)compensation >> 4) * 2);
        }

        /// <summary>
        ///     User setting, W, 1 register.
        /// </summary>
        public static ushort GetUserSetting(UserSetting setting)
        {
            return (ushort)(MemoryOffset.UserSettingOffset + (int)setting);
        }

        /// <summary>
        ///     Factory value of a coefficient (float), R, 2 registers.
        /// </summary>
        public static ushort GetFactoryValue(Coefficient coefficient)
        {
            return (ushort)(0x0400 + (int)coefficient * 2);
        }

        /// <summary>
        ///     Value of a coefficient in the current calibration (float), R, 2 registers.
        /// </summary>
        public static ushort GetCurrentValue(Coefficient coefficient)
        {
            return (ushort)(0x0440 + (int)coefficient * 2);
        }

        /// <summary>
        ///     Status of a coefficient in the current calibration, R, 1 register.
        /// </summary>
        public static ushort GetCurrentStatus(Coefficient coefficient)
        {
            return (ushort)(0x0480 + (int)coefficient);
        }

        /// <summary>
        ///     Reference of the temporary calibration (float), W, 2 registers.
        /// </summary>
        public static ushort GetReference(Reference reference)
        {
            return (ushort)(0x04A0 + (int)reference * 2);
        }

        /// <summary>
        ///     Operator (16 characters) and date (16 characters) of the current calibration of a
        ///     parameter, R, 16 registers.
        /// </summary>
        public static ushort GetCurrentCalibrationLogInformation(Parameter parameter)
        {
            return (ushort)(0x0500 + (int)parameter * 16);
        }

        /// <summary>
        ///     Reset of a parameter's coefficients to their factory values (1), W, 1 register.
        /// </summary>
        public static ushort DefaultFactoryCoefficients(Parameter parameter)
        {
            return (ushort)(0x0580 + (int)parameter);
        }

        /// <summary>
        ///     Level loaded as the current calibration of a parameter, W, 1 register.
        /// </summary>
        public static ushort LoadCalibration(Parameter parameter)
        {
            return (ushort)(0x0590 + (int)parameter);
        }

        #endregion

        #region Per level

        /// <summary>
        ///     First register of a level's block. In the block: coefficient values +0x000 (2 per
        ///     coefficient), gross values +0x040 (2 per coefficient), coefficient statuses +0x080
        ///     (1 per coefficient), reference values +0x0A0 (2 per reference), site name +0x0C0
        ///     (16 characters), calibration log +0x100 (16 per parameter).
        /// </summary>
        public static ushort LevelBlock(Level level)
        {
            return (ushort)(0x1000 + (int)level * 0x0200);
        }

        /// <summary>
        ///     Coefficient value of a level (float), R, 2 registers.
        /// </summary>
        public static ushort GetCoefficientValue(Level level, Coefficient coefficient)
        {
            return (ushort)(LevelBlock(level) + (int)coefficient * 2);
        }

        /// <summary>
        ///     Gross value of a level's coefficient (float), R, 2 registers.
        /// </summary>
        public static ushort GetGrossValue(Level level, Coefficient coefficient)
        {
            return (ushort)(LevelBlock(level) + 0x0040 + (int)coefficient * 2);
        }

        /// <summary>
        ///     Status of a level's coefficient, R, 1 register.
        /// </summary>
        public static ushort GetCoefficientStatus(Level level, Coefficient coefficient)
        {
            return (ushort)(LevelBlock(level) + 0x0080 + (int)coefficient);
        }

        /// <summary>
        ///     Reference value of a level (float), R, 2 registers.
        /// </summary>
        public static ushort GetReferenceValue(Level level, Reference reference)
        {
            return (ushort)(LevelBlock(level) + 0x00A0 + (int)reference * 2);
        }

        /// <summary>
        ///     Site name of a level (16 characters), R/W, 8 registers.
        /// </summary>
        public static ushort GetSiteName(Level level)
        {
            return (ushort)(LevelBlock(level) + 0x00C0);
        }

        /// <summary>
        ///     Operator (16 characters) and date (16 characters) of a level's calibration of a
        ///     parameter, R/W, 16 registers.
        /// </summary>
        public static ushort GetCalibrationLogInformation(Level level, Parameter parameter)
        {
            return (ushort)(LevelBlock(level) + 0x0100 + (int)parameter * 16);
        }

        #endregion
    }
}
