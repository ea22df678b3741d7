using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the factory value of a coefficient.
    /// </summary>
    public interface IGetFactoryCoefficientValueCommand : ICommand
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
