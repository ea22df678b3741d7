/*
 * Defines the screen that shows a parameter's calibration history and its current coefficients. A
 * presenter fills it through Edit, AddLog, AddSite and AddCurrentCalibration, and listens for
 * requests to detail a log, restore factory coefficients, or change the offset or slope.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface IParameterView : IView
    {
        event EventHandler<IndexEventArgs> DetailLogRequested;
        event EventHandler SetDefaultFactoryCoefficientsRequested;
        event EventHandler ChangeOffsetRequested;
        event EventHandler ChangeSlopeRequested;

        float offset { set;get;}
        float slope { set;get;}
        void AddLog(int index, string date, string operatorName);
        void AddSite(int index, string date, string siteName, string operatorName);
        void Edit(string sensorName, string parameterName, string unit, string calibrationType, bool isSite, bool isEditable = false);
        void SetCurrentCalibration(int index);
        void ResetCurrentCalibration();
        void DisplayMessage(string message);
        /// <summary>
        /// Each coefficient is described by three separate sequences (values, units and statuses).
        /// The signature does not check that they have the same length.
        /// </summary>
        void AddCurrentCalibration(Range range, string rangeDescription, IEnumerable<float> coefficients, IEnumerable<string> units, IEnumerable<CoefficientStatus> status);
    }
}
