using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing a compensation value.
    /// </summary>
    public interface ISetCompensationCommand : ICommand
    {
        /// <summary>
        /// Encode the compensation and its value.
        /// </summary>
        void Encode(byte sensorAddress, Compensation compensation, float value);
    }
}
