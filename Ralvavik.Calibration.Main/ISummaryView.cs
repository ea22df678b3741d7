/*
 * Defines the summary screen. It shows the sensor header and one row per calibration result,
 * refreshes a live measure, and raises validate, reject or refresh requests.
 */
using System;

namespace Ralvavik.Calibration.Main
{
    public interface ISummaryView : IView
    {
        event EventHandler ValidateCalibrationRequested;
        event EventHandler RejectCalibrationRequested;
        event EventHandler RefreshRequested;

        /// <summary>
        /// The grossValue and coefficientValue arguments are passed separately, and
        /// displayReference controls whether the reference column is shown for that row.
        /// </summary>
        void AddResult(string calibrationDescription, float referenceValue, string referenceUnit, float coefficientValue, float grossValue, string coefficientUnit, CoefficientStatus coefficientStatus, bool displayReference);
        void Summarise(string description, byte address, string serialNumber, string parameterName, string parameterUnit, string range);
        void DisplayInformationMessage(string message);
        void StartRefreshing();
        void StopRefreshing();
        void RefreshMeasure(float measure, MeasureStatus measureStatus, string measureStatusDescription);
    }
}
