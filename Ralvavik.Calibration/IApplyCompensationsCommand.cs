using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command applying compensations to a parameter.
    /// </summary>
    public interface IApplyCompensationsCommand : ICommand
    {
        /// <summary>
        /// Encode the compensations and the current configuration word.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter, Compensation compensation, ushort configuration);
    }
}
