using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command starting a special function.
    /// </summary>
    public interface ISetSpecialFunctionCommand : ICommand
    {
        /// <summary>
        /// Encode the command for a sensor and a function.
        /// </summary>
        void Encode(byte sensorAddress, byte function);
    }
}
