#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set the number of samples used for the moving average.
    /// </summary>
    public class SetMovingAverage : AbstractWriteCommand, ISetMovingAverage
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="value">Number of samples.</param>
        public void Encode(byte sensorAddress, ushort value)
        {
            // Writes the register GetMovingAverage reads.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.MovingAverage, value.GetReversedBytes());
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
