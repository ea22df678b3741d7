using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending a compensation value to every sensor.
    /// </summary>
    public interface IBroadcastCompensationCommand : ICommand
    {
        /// <summary>
        /// Encode the compensation and its value.
        /// </summary>
        void Encode(Compensation compensation, float value);
    }
}
