using Ralvavik.Calibration;
using Ralvavik.Common;

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to finalize Bootloader.
    /// </summary>
    public class FinaliseBootloadCommand : AbstractWriteCommand, IBasicCommand
    {
        #region Private constants

        /// <summary>
        /// Message to append to finalize Bootloader.
        /// </summary>
        private const ushort ResetBootloaderMessage = 0x0000;

        #endregion

        #region API

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Writes zero to the reset register for this sensor only. Compare the broadcast
            // version.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.ResetBootloader, ResetBootloaderMessage.GetReversedBytes());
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
