using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command reading the user settings.
    /// </summary>
    public interface IGetUserSettingsCommand : ICommand
    {
        /// <summary>
        /// The user settings.
        /// </summary>
        short[] Settings { get; }

        /// <summary>
        /// Encode the command for a sensor.
        /// </summary>
        void Encode(byte sensorAddress);
    }
}
