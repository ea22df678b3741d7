using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the status of a coefficient of the current calibration.
    /// </summary>
    public interface IGetCurrentCalibrationStatusCommand : ICommand
    {
        /// <summary>
        /// The status.
        /// </summary>
        CoefficientStatus Status { get; }

        /// <summary>
        /// Encode the command for a coefficient.
        /// </summary>
        void Encode(byte sensorAddress, Coefficient coefficient);
    }
}
