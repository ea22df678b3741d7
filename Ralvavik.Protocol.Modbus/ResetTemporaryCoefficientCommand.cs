#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to reset temporary coefficients.
    /// </summary>
    public class ResetTemporaryCoefficientCommand : AbstractWriteCommand, IBasicCommand
    {
        #region Private constants

        /// <summary>
        ///     Message to append to reset temporary coefficients.
        /// </summary>
        private const ushort ResetValue = 0x0001;

        #endregion

        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        public void Encode(byte sensorAddress)
        {
            // Writing 1 to this register starts the reset.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.ResetTemporaryCoefficient, ResetValue.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Bytes written onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 2; }
        }

        #endregion
    };
}
