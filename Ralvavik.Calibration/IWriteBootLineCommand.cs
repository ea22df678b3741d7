using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command sending a bootloader line to a sensor.
    /// </summary>
    public interface IWriteBootLineCommand : ICommand
    {
        /// <summary>
        /// Encode the line.
        /// </summary>
        void Encode(byte sensorAddress, string line);
    }
}
