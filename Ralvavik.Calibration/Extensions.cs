namespace Ralvavik.Calibration
{
    using System;
    using System.IO.Ports;
    using Ralvavik.Common;
    using Ralvavik.Resources;
    using Port = Ralvavik.Common.Port;

    /// <summary>
    /// Class Extensions.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Determines whether [is] [the specified coefficient status].
        /// </summary>
        /// <param name="currentStatus">The coefficient status.</param>
        /// <param name="statusToCompareWith">The status to compare with.</param>
        /// <returns>
        /// 	<c>true</c> if [is] [the specified coefficient status]; otherwise, <c>false</c>.
        /// </returns>
        public static bool Is(this CoefficientStatus currentStatus, CoefficientStatus statusToCompareWith)
        {
            // Flag test: true only when every bit of statusToCompareWith is set in currentStatus.
            // Comparing with a value of zero always gives true.
            return (currentStatus & statusToCompareWith) == statusToCompareWith;
        }

        /// <summary>
        /// Determines whether the specified current compensation is compensation.
        /// </summary>
        /// <param name="currentCompensation">The current compensation.</param>
        /// <param name="compensationToCompareWith">The compensation to compare with.</param>
        /// <returns>
        /// 	<c>true</c> if the specified current compensation is compensation; otherwise, <c>false</c>.
        /// </returns>
        public static bool Is(this Compensation currentCompensation, Compensation compensationToCompareWith)
        {
            // Same all-bits test as for CoefficientStatus; with several flags combined, every one
            // of them must be set.
            return (currentCompensation & compensationToCompareWith) == compensationToCompareWith; 
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="enumeration">The enumeration.</param>
        /// <returns>Translated string.</returns>
        public static string GetDescription(this DryWeightStatus enumeration)
        {
            // Any value other than Postponed and Set, including undefined numeric values, falls
            // through to the default text instead of throwing.
            switch (enumeration)
            {
                case DryWeightStatus.Postponed:
                    return Translate.Calibration_DryWeightStatusPostponed;
                case DryWeightStatus.Set:
                    return Translate.Calibration_DryWeightStatusSet;
                default:
                    return Translate.Calibration_DryWeightStatusDefault;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns>Translated string.</returns>
        public static string GetDescription(this CoefficientStatus status)
        {
            // The texts are built up in a fixed order: range state first, then pending, default,
            // log and calibrated, each followed by a space, so the result always ends with a
            // trailing space.
            var translatedText = string.Empty;

            // Exactly one of the out-of-range and OK texts is always added, so even a status with
            // no flags set yields the OK text.
            if (status.Is(CoefficientStatus.OutOfRange))
            {
                translatedText += Translate.UI_OutOfRange + @" ";
            }
            else
            {
                translatedText += Translate.UI_CoefficientOk + @" ";
            }
            
            if (status.Is(CoefficientStatus.Postponed))
            {
                translatedText += Translate.UI_DryWeightStatusPending + @" ";
            }

            if (status.Is(CoefficientStatus.DefaultValue))
            {
                translatedText += Translate.UI_DefaultCoefficient + @" ";
            }

            if (status.Is(CoefficientStatus.HistoricValue))
            {
                translatedText += Translate.UI_CoefficientFromLog + @" ";
            }

            if (status.Is(CoefficientStatus.IsCalibrated))
            {
                translatedText += Translate.UI_IsCalibrated + @" ";
            }

            return translatedText;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="enumeration">The enumeration.</param>
        /// <returns>Translated string.</returns>
        /// <exception cref="System.NotSupportedException">This port has not been implemented yet.</exception>
        public static string GetDescription(this Port enumeration)
        {
            // Unlike the dry-weight description, an unknown port throws instead of returning
            // fallback text, so adding a Port value needs a case here before it can be shown.
            switch (enumeration)
            {
                case Port.SP:
                    return Translate.Calibration_SerialPortName;
                case Port.USB:
                    return Translate.Calibration_USBPortName;
                default:
                    throw new NotSupportedException("This port has not been implemented yet.");
            }
        }
    }
}
