using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the temperature and the four parameters.
    /// </summary>
    public interface IGetMeasureValuesCommand : ICommand
    {
        /// <summary>
        /// Temperature status.
        /// </summary>
        MeasureStatus TemperatureStatus { get; }

        /// <summary>
        /// Parameter 1 status.
        /// </summary>
        MeasureStatus Parameter1Status { get; }

        /// <summary>
        /// Parameter 2 status.
        /// </summary>
        MeasureStatus Parameter2Status { get; }

        /// <summary>
        /// Parameter 3 status.
        /// </summary>
        MeasureStatus Parameter3Status { get; }

        /// <summary>
        /// Parameter 4 status.
        /// </summary>
        MeasureStatus Parameter4Status { get; }

        /// <summary>
        /// Temperature value.
        /// </summary>
        float TemperatureValue { get; }

        /// <summary>
        /// Parameter 1 value.
        /// </summary>
        float Parameter1Value { get; }

        /// <summary>
        /// Parameter 2 value.
        /// </summary>
        float Parameter2Value { get; }

        /// <summary>
        /// Parameter 3 value.
        /// </summary>
        float Parameter3Value { get; }

        /// <summary>
        /// Parameter 4 value.
        /// </summary>
        float Parameter4Value { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
