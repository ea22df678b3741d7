using Ralvavik.Calibration;
using Ralvavik.Common;

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to force Bootloader erasing all memory.
    /// </summary>
    public class InitialiseBootloadCommand : AbstractWriteCommand, IBasicCommand
    {
        #region Private constants

        /// <summary>
        /// Message to append to force bootloader erasing flash.
        /// </summary>
        private const ushort EraseMemoryMessage = 0x5555;

        #endregion

        #region API

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Only the addressed sensor erases its flash. Send it only before reloading firmware.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.InitialiseBootloader, EraseMemoryMessage.GetReversedBytes());
        }

        #endregion

        #region Override AbstractWriteCommand members

        /// <summary>
        /// Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get
            {
                // One 16-bit register.
                return 2;
            }
        }

        #endregion
    };
}
