#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set a compensation value.
    /// </summary>
    public class SetCompensationCommand : AbstractWriteCommand, ISetCompensationCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="compensation">Compensation to set.</param>
        /// <param name="value">Value to use.</param>
        public void Encode(byte sensorAddress, Compensation compensation, float value)
        {
            // The register BroadcastCompensationCommand writes, to one sensor.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.GetCompensation(compensation), value.GetReversedBytes());
        }

        #region Override AbstractWriteCommand members

        /// <summary>
        ///     Bytes written onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 4; }
        }

        #endregion
    };
}
