using System;
using System.Linq;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    /// <summary>The static class that contains tools useful during calibration process.</summary>
    internal static class Tools
    {
        /// <summary>From a sensor, a parameter, a range and a reference - this function returns the corresponding
        /// unit.</summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="range">The range.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>The corresponding unit.</returns>
        public static string GetReferenceUnit(Sensor sensor, Parameter parameter, Range range, Reference reference)
        {
            // FirstOrDefault gives null when no step uses this reference, and reading
            // ReferenceConfiguration then throws a NullReferenceException.
            string unit = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList[parameter].
                        RangeConfigurationList[range].StepConfigurationList.Where(
                        x => x.ReferenceConfiguration.Reference == reference).FirstOrDefault().ReferenceConfiguration.Unit;

            return unit;
        }

        /// <summary>From a sensor, a parameter, a range and a coefficient - this function returns the corresponding
        /// unit.</summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="range">The range.</param>
        /// <param name="coefficient">The coefficient.</param>
        /// <returns>The corresponding unit.</returns>
        public static string GetCoefficientUnit(Sensor sensor, Parameter parameter, Range range,
            Coefficient coefficient)
        {
            // When several steps share this coefficient, the unit of the first one is used; when
            // none do, the null result throws here.
            string unit = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList[parameter].
                        RangeConfigurationList[range].StepConfigurationList.Where(
                            x => x.CoefficientConfiguration.Coefficient == coefficient).FirstOrDefault().
                            CoefficientConfiguration.Unit;

            return unit;
        }

        /// <summary>From a sensor, a parameter and a measure status - this function returns the corresponding
        /// information.</summary>
        /// <param name="sensor">The sensor.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="measureStatus">The measure status.</param>
        /// <returns>The corresponding information.</returns>
        public static string GetMeasureStatusInformation(Sensor sensor, Parameter parameter, MeasureStatus measureStatus)
        {
            // Both indexers throw if the parameter or the status has no entry in the sensor
            // configuration.
            string information = SensorLibrary.LoadSensorConfiguration(sensor.StringId).ParameterConfigurationList[
                parameter].InformationConfigurationList[measureStatus].Comment;

            return information;
        }
    }
}
