using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the configuration word of a parameter.
    /// </summary>
    public interface IGetConfigurationCommand : ICommand
    {
        /// <summary>
        /// The configuration word.
        /// </summary>
        ushort Configuration { get; }

        /// <summary>
        /// Encode the command for a parameter.
        /// </summary>
        void Encode(byte sensorAddress, Parameter parameter);
    }
}
