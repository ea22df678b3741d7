using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending a raw application line to the sensor in boot mode.
    /// </summary>
    public interface IWriteApplicationLineCommand : ICommand
    {
        /// <summary>
        /// If the sensor acknowledged the last line.
        /// </summary>
        bool LastLine { get; }

        /// <summary>
        /// Encode the line.
        /// </summary>
        void Encode(string line);
    }
}
