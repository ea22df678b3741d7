using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading a compensation value.
    /// </summary>
    public interface IGetCompensationCommand : ICommand
    {
        /// <summary>
        /// The value.
        /// </summary>
        float Value { get; }

        /// <summary>
        /// Encode the command for a compensation.
        /// </summary>
        void Encode(byte sensorAddress, Compensation compensation);
    }
}
