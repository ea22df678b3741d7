/*
 * Defines the real-time screen, which lists sensors, their parameters and the compensations, then
 * refreshes measures between StartRefreshing and StopRefreshing. Sensors are identified throughout
 * by serial-number strings rather than by Sensor objects. User actions come back as events for a
 * presenter to turn into model calls.
 */
using System;
using System.Collections.Generic;

namespace Ralvavik.Calibration.Main
{
    public interface IRealTimeView : IView
    {
        event EventHandler<CompensationIdEventArgs> SetCompensationRequested;
        event EventHandler<ApplyCompensationEventArgs> ApplyCompensationsRequested;
        event EventHandler<SerialNumberEventArgs> RefreshRequested;
        event EventHandler<SerialNumberEventArgs> TakeMeasureRequested;
        event EventHandler SetMovingAverageRequested;
        event EventHandler<RangeEventArgs> ChangeRangeRequested;
        event EventHandler<FilePathEventArgs> StartLoggingRequested;
        event EventHandler StopLoggingRequested;
        event EventHandler LogRequested;

        ushort MovingAverage { set;get;}
        bool IsLogging { set;get;}
        /// <summary>
        /// This dictionary is keyed by string, whereas IRealTimeModel.StartLogging takes a
        /// dictionary keyed by Sensor. The presenter therefore has to translate the keys before it
        /// starts a log.
        /// </summary>
        IDictionary<string, IEnumerable<Parameter>> ParametersToLog { get; }

        void InitialiseList(IEnumerable<string> compensationDescriptions);
        void AddCompensation(int id, string description, float value, string unit);
        /// <summary>
        /// compensationList holds compensation ids, matching the int ids that
        /// IRealTimeModel.GetCompensationIds returns.
        /// </summary>
        void AddSensor(string serialNumber, byte address, IEnumerable<int> compensationList);
        void AddParameter(string serialNumber, string sensorDescription, Parameter parameter, string description, string unit, IDictionary<Range, string> rangeList);
        void DisplayMessage(string message);
        void StartRefreshing();
        void StopRefreshing();
        void RefreshMeasure(string serialNumber, Parameter parameter, float measure, MeasureStatus measureStatus, string measureStatusDescription);
    }
}
