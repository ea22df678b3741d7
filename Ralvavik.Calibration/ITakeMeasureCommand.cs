using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command starting the measure of one parameter.
    /// </summary>
    public interface ITakeMeasureCommand : ICommand
    {
        /// <summary>
        /// Encode the command for a sensor and a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter);
    }
}
