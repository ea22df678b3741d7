namespace Ralvavik.Calibration
{
    using System;

    /// <summary>
    /// Measured parameter: 0 is the temperature, 1 to 4 the sensor's parameters. The value indexes
    /// the five measure, status and unit slots and gives the parameter's bit in measure requests.
    /// </summary>
    public enum Parameter
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,

        /// <summary>
        /// The cleaner's auto-clean flag is kept in the configuration word of parameter One.
        /// </summary>
        PARAMETER_Cleaner = One,
    }

    /// <summary>
    /// Measuring range, bits 8 to 10 of a parameter's configuration word. 0 is the automatic range
    /// (and the key of a parameter that has a single range); real ranges are numbered from 1.
    /// </summary>
    public enum Range
    {
        Unknown = 0,
        None = 0,
        Default = 0,
        First = 1,
        LOW = 1,
        Second = 2,
        HIGH = 2,
    }

    /// <summary>
    /// Compensation flags, bits 4 to 7 of a parameter's configuration word.
    /// </summary>
    [Flags]
    public enum Compensation
    {
        None = 0,
        Temperature = 16,
        Salinity = 32,
        Pressure = 64,
        Conductivity = 128,
    }

    /// <summary>
    /// Status of a measure as returned by the sensor, plus OutOfRangeError for a measure that
    /// could not be read.
    /// </summary>
    public enum MeasureStatus
    {
        Ok = 0,
        OK = Ok,
        OffLimits = 1,
        DimensionsOutOfLimits = 2,
        WeightOutOfLimits = 3,
        NoStability = 4,
        LongStabilityTime = 5,
        ShortStabilityTime = 6,
        NotAvailable = 7,
        OutOfRangeError = 255,
        NONE = OutOfRangeError,
        Error = OutOfRangeError,
        Failure = OutOfRangeError,
    }

    /// <summary>
    /// Calibration coefficient; one bit per coefficient in the temporary coefficient mask.
    /// </summary>
    public enum Coefficient
    {
        Offset = 0,
        Slope = 1,
    }

    /// <summary>
    /// Reference value of a calibration step.
    /// </summary>
    public enum Reference
    {
        Low = 0,
        High = 1,
    }

    /// <summary>
    /// Calibration level: the temporary calibration in progress (0) and the stored calibrations
    /// (log and sites) 1 to 10.
    /// </summary>
    public enum Level
    {
        Temporary = 0,
        Factory = 1,
        Site2 = 2,
        Site3 = 3,
        Site4 = 4,
        Site5 = 5,
        Site6 = 6,
        Site7 = 7,
        Site8 = 8,
        Site9 = 9,
        Site10 = 10,
    }

    /// <summary>
    /// Status flags of a coefficient; Ok has no flag set.
    /// </summary>
    [Flags]
    public enum CoefficientStatus
    {
        Ok = 0,
        OutOfRange = 1,
        Postponed = 2,
        DefaultValue = 4,
        Default = DefaultValue,
        HistoricValue = 8,
        IsCalibrated = 16,
        DefaultCoefApllied = IsCalibrated,
        Saturation = 32,
        Contamination = 64,
        OffLimits = 128,
        ForceOverridenInHistoric = 256,
        SensorNotAvailable = 512,
    }

    /// <summary>
    /// Dry weight state of a site calibration.
    /// </summary>
    public enum DryWeightStatus
    {
        Default = 0,
        Postponed = 1,
        PostponedCalibration = Postponed,
        Set = 2,
        InUse = Set,
        MainStepValid = 3,
        PostponedStepValid = 4,
        Unknown = 5,
    }

    /// <summary>
    /// User setting register, 0 to 4 from the user setting offset.
    /// </summary>
    public enum UserSetting
    {
        GeneralConf = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
    }

    /// <summary>
    /// Special function of the sensor (0 is the cleaner).
    /// </summary>
    public enum SpecialFunction
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
    }

    /// <summary>
    /// Bit number in the general configuration user setting.
    /// </summary>
    public enum ConfBit
    {
        Zero = 0,
        One = 1,
        Two = 2,
    }

    /// <summary>
    /// State of the electronic zero, sent to the sensor as a reference value.
    /// </summary>
    public enum ElectronicZero
    {
        Initialised = 0,
        ReadyToExecute = 1,
        Stored = 2,
    }
}
