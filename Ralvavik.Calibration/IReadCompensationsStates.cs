using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the compensations applied to a parameter.
    /// </summary>
    public interface IReadCompensationsStates : ICommand
    {
        /// <summary>
        /// The compensations applied.
        /// </summary>
        Compensation CompensationsStates { get; }

        /// <summary>
        /// Encode the command for a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter);
    }
}
