/*
 * Defines the model behind the real-time screen. It holds the sensors, the compensation
 * configurations and the moving-average setting, and it reads measures sensor by sensor. It can
 * also log chosen parameters to a file between StartLogging and StopLogging. Most operations
 * report success as a bool, and ErrorOccurred gives a separate channel for errors. The start and
 * stop refreshing events let the model drive a presenter's refresh cycle.
 */
using System;
using System.Collections.Generic;

using Ralvavik.Common;
using Ralvavik.Sensors;

namespace Ralvavik.Calibration.Main
{
    internal interface IRealTimeModel : IModel, IDisposable
    {
        event EventHandler InitialiseRequested;
        event EventHandler StopRefreshingRequested;
        event EventHandler StartRefreshingRequested;
        event EventHandler<ErrorEventArgs> ErrorOccurred;

        IList<CompensationConfiguration> Compensations { get; }
        IList<Sensor> Sensors { get; }
        ushort MovingAverage { get; }
        bool IsLogging { get; }

        bool Initialise(IList<Sensor> sensorList);
        bool ApplyCompensation(Sensor sensor, IEnumerable<int> compensationIds);
        bool TakeMeasures(Sensor sensor);
        bool GetMeasures(Sensor sensor);
        bool GetExtendedParameters(Sensor sensor);
        bool SetCompensation(int compensationId, float value);
        IEnumerable<int> GetCompensationIds(Sensor sensor);
        bool SetMovingAverage(ushort movingAverage);
        bool ChangeRange(Sensor sensor, Parameter parameter, Range range);
        void StartLogging(string fileName, IDictionary<Sensor, IEnumerable<Parameter>> parametersToLog);
        void StopLogging();
        void Log();
    }
}
