using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command resetting a parameter's coefficients to their factory values.
    /// </summary>
    public interface ISetDefaultFactoryCoefficientsCommand : ICommand
    {
        /// <summary>
        /// Encode the command for a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter);
    }
}
