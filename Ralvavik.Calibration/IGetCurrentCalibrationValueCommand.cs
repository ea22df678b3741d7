using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading a coefficient of the current calibration.
    /// </summary>
    public interface IGetCurrentCalibrationValueCommand : ICommand
    {
        /// <summary>
        /// The value.
        /// </summary>
        float Value { get; }

        /// <summary>
        /// Encode the command for a coefficient.
        /// </summary>
        void Encode(byte sensorAddress, Coefficient coefficient);
    }
}
