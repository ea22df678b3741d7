using Ralvavik.Calibration;
using Ralvavik.Common;

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to reset temporary calibration data.
    /// </summary>
    public class ResetTemporaryCalibrationCommand : AbstractWriteCommand, IBasicCommand
    {
        #region Private constants

        /// <summary>
        /// Message to append to reset temporary calibration.
        /// </summary>
        private const ushort ResetValue = 0x0001;

        #endregion

        #region API

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Writing 1 to this register starts the reset.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.ResetTemporaryCalibration, ResetValue.GetReversedBytes());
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
