using Ralvavik.Communication;

namespace Ralvavik.Calibration
{
    /// <summary>
    /// A command writing a user setting.
    /// </summary>
    public interface ISetUserSettingCommand : ICommand
    {
        /// <summary>
        /// Encode the setting and its value.
        /// </summary>
        void Encode(byte sensorAddress, UserSetting setting, short value);
    }
}
