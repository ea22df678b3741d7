using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the temporary coefficients in use.
    /// </summary>
    public interface IGetTemporaryCoefficientsCommand : ICommand
    {
        /// <summary>
        /// One bit per coefficient.
        /// </summary>
        uint TemporaryCoefficients { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
