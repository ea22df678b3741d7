using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command setting or clearing a temporary coefficient.
    /// </summary>
    public interface ISetTemporaryCoefficientCommand : ICommand
    {
        /// <summary>
        /// Encode the coefficient, its state and the current temporary coefficients.
        /// </summary>
        void Encode(byte sensorAddress, Coefficient coefficient, bool activate, uint temporaryCoefficients);
    }
}
