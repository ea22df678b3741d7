/*
 * Defines the model that runs a calibration one step at a time. Initialise receives the sensors,
 * the parameter configuration, the range, the compensations with their values, a site index and
 * the dry-weight status. ExecuteStep then runs each StepConfiguration, and ValidateStep accepts a
 * reference value. Steps can be postponed and returned to later through JumpToPostponedStep and
 * ExecutePostponedStep. Its events let the model ask a presenter to run the next, final, current
 * or postponed step, and to start or stop refreshing.
 */
using System;
using System.Collections.Generic;

using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal interface IStepModel : IModel, IDisposable
    {
        event EventHandler InitialiseRequested;
        event EventHandler ExecuteNextStepRequested;
        event EventHandler ExecuteFinalStepRequested;
        event EventHandler JumpToPostponedStepRequested;
        event EventHandler ExecuteCurrentStepRequested;
        event EventHandler StopRefreshingRequested;
        event EventHandler StartRefreshingRequested;
        event EventHandler ExecutePostponedStepRequested;

        IList<Sensor> Sensors { get; }
        ParameterConfiguration ParameterConfiguration { get; }
        StepConfiguration StepConfiguration { get; }
        DryWeightStatus DryWeightStatus { get; }
        /// <summary>
        /// StepNumber exposes the current step's position, which IStepView.SetInformation also
        /// takes as an int.
        /// </summary>
        int StepNumber { get; }

        bool Initialise(IList<Sensor> sensors, ParameterConfiguration parameterConfiguration, Range range, Compensation compensations, IDictionary<Compensation, float> compensationList, int siteIndex, DryWeightStatus dryWeightStatus);
        bool ExecuteStep(StepConfiguration stepConfiguration);
        bool GetMeasures(Sensor sensor);
        bool TakeMeasures(Sensor sensor);
        bool ValidateStep(float referenceValue);
        bool IsStable(Sensor sensor);
        void JumpToPostponedStep();
        void ExecuteNextStep();
        void ExecuteFinalStep();
        bool ExecutePostponedStep(StepConfiguration stepConfiguration);
    }
}
