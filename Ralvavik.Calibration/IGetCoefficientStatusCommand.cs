using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the status of a level's coefficient.
    /// </summary>
    public interface IGetCoefficientStatusCommand : ICommand
    {
        /// <summary>
        /// The status.
        /// </summary>
        CoefficientStatus Status { get; }

        /// <summary>
        /// Encode the command for a level and a coefficient.
        /// </summary>
        void Encode(byte sensorAddress, Level level, Coefficient coefficient);
    }
}
