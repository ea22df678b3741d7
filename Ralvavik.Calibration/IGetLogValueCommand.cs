using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading a value of a level and a coefficient.
    /// </summary>
    public interface IGetLogValueCommand : ICommand
    {
        /// <summary>
        /// The value.
        /// </summary>
        float Value { get; }

        /// <summary>
        /// Encode the command for a level and a coefficient.
        /// </summary>
        void Encode(byte sensorAddress, Level level, Coefficient coefficient);
    }
}
