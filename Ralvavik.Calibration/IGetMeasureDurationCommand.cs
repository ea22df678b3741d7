using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the measure duration.
    /// </summary>
    public interface IGetMeasureDurationCommand : ICommand
    {
        /// <summary>
        /// Measure duration in ms.
        /// </summary>
        ushort MeasureDuration { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
