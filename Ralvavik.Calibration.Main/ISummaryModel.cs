/*
 * Defines the model that summarises one calibration before it is accepted. Summarise receives the
 * sensor, parameter configuration, range, operator, site and compensations, and fills
 * CalibrationResultList. ValidateCalibration or RejectCalibration then ends that calibration.
 * Unlike the other models in this set, it does not extend IDisposable.
 */
using System;
using System.Collections.Generic;

using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal interface ISummaryModel : IModel
    {
        event EventHandler SummariseRequested;
        event EventHandler NextSummaryRequested;

        Sensor EditedSensor { get; }
        ParameterConfiguration ParameterConfiguration { get; }
        IList<CalibrationResult> CalibrationResultList { get; }
        Range Range { get; }

        void NextSummary();
        /// <summary>
        /// Returns a bool, so a false result lets the caller skip showing a summary.
        /// </summary>
        bool Summarise(Sensor sensor, ParameterConfiguration parameterConfiguration, Range range, string operatorName, int siteIndex, string siteName, Compensation compensations, IDictionary<Compensation, float> compensationList);
        string GetReferenceUnit(Reference reference);
        string GetCoefficientUnit(Coefficient coefficient);
        bool ValidateCalibration();
        void RejectCalibration();
        bool GetMeasures();
        bool TakeMeasures();
        string GetMeasureStatusInformation(Parameter parameter, MeasureStatus measureStatus);
    }
}
