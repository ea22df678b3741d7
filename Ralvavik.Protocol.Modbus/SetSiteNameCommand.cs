#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set the site name of a level.
    /// </summary>
    public class SetSiteNameCommand : AbstractWriteCommand, ISetSiteNameCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="level">Level to name.</param>
        /// <param name="siteName">Name of the site.</param>
        public void Encode(byte sensorAddress, Level level, string siteName)
        {
            // Padded or cut to 16 characters, 8 registers.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetSiteName(level), siteName.Format(16).GetBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Bytes written onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 16; }
        }

        #endregion
    };
}
