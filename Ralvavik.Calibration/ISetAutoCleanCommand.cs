using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing the auto-clean state.
    /// </summary>
    public interface ISetAutoCleanCommand : ICommand
    {
        /// <summary>
        /// Encode the state and the current configuration word.
        /// </summary>
        void Encode(byte sensorAddress, bool state, ushort configuration);
    }
}
