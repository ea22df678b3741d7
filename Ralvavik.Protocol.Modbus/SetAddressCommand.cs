#region

using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to set sensor address.
    /// </summary>
    public class SetAddressCommand : AbstractWriteCommand, ISetAddressCommand
    {
        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="oldSensorAddress">Address of the sensor to command.</param>
        /// <param name="newSensorAddress">Address to set to the sensor.</param>
        public void Encode(byte oldSensorAddress, byte newSensorAddress)
        {
            // The old address goes in the frame, so any reply should come from that address. The
            // new address is widened to a register, so 7 is sent as 00 07.
            CommandBytes = CreateWriteCommandCode(oldSensorAddress, MemoryMapping.ChangeAddressInstruction, ((ushort)newSensorAddress).GetReversedBytes());
        }

        /// <summary>
        /// Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get
            {
                return 2;
            }
        }
    };
}
