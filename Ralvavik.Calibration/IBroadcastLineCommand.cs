using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending one firmware line to every sensor.
    /// </summary>
    public interface IBroadcastLineCommand : ICommand
    {
        /// <summary>
        /// Encode the line to send.
        /// </summary>
        void Encode(string line);
    }
}
