/*
 * Defines the screen for a single calibration step. It lists the sensors with their parameters,
 * shows the step's information and default value, refreshes measures together with a stability
 * flag, and reports the reference value the user entered.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface IStepView : IView
    {
        event EventHandler<SerialNumberEventArgs> RefreshViewRequested;
        event EventHandler ValidateStepRequested;

        /// <summary>
        /// Read-only from outside. A presenter can pass it to IStepModel.ValidateStep, which takes
        /// a float reference value.
        /// </summary>
        float ReferenceValue { get; }
        void RefreshMeasure(string serialNumber, float measure, MeasureStatus measureStatus, string measureStatusDescription, bool isStable, Parameter parameter);
        bool DisplayConfirmationMessage(string message);
        void DisplayWarningMessage(string message);
        void DisplayInformationMessage(string message);
        void AddSensor(string serialNumber, byte address, IDictionary<Parameter,string> parameters);
        void Initialise();
        void SetInformation(string parameterDescription, string coefficientDescription, bool isReadOnly, bool isPosponable, float defaultValue, string unit, string information, int stepNumber);
        void StartRefreshing();
        void StopRefreshing();
        void EnableNextStepAction(bool atLeastOneSensorDisconnected);
    }
}
