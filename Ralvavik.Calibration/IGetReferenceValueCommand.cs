using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading a reference value of a level.
    /// </summary>
    public interface IGetReferenceValueCommand : ICommand
    {
        /// <summary>
        /// The value.
        /// </summary>
        float Value { get; }

        /// <summary>
        /// Encode the command for a level and a reference.
        /// </summary>
        void Encode(byte sensorAddress, Level level, Reference reference);
    }
}
