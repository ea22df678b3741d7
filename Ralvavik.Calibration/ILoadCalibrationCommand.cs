using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command loading a level as the current calibration of a parameter.
    /// </summary>
    public interface ILoadCalibrationCommand : ICommand
    {
        /// <summary>
        /// Encode the command for a level and a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Level level, Parameter parameter);
    }
}
