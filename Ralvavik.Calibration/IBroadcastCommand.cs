using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sent to every sensor (address 0) with no argument.
    /// </summary>
    public interface IBroadcastCommand : ICommand
    {
        /// <summary>
        /// Encode the command.
        /// </summary>
        void Encode();
    }
}
