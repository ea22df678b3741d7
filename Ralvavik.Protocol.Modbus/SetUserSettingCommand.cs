#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set user settings.
    /// </summary>
    public class SetUserSettingCommand : AbstractWriteCommand, ISetUserSettingCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="setting">Setting to change.</param>
        /// <param name="value">new value of the setting</param>
        public void Encode(byte sensorAddress, UserSetting setting, short value)
        {
            // Signed values go out as a two's-complement register, so -1 is sent as FF FF.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetUserSetting(setting),
                                                  value.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 2; }
        }

        #endregion
    };
}
