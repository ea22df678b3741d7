using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the extended parameters.
    /// </summary>
    public interface IGetExtendedParametersValuesCommand : ICommand
    {
        /// <summary>
        /// Each parameter status.
        /// </summary>
        MeasureStatus[] Status { get; }

        /// <summary>
        /// Each parameter value.
        /// </summary>
        float[] Values { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
