#region

using System.Linq;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Command to set sensor SDI address.
    /// </summary>
    public class SetSdi12AddressCommand : AbstractWriteCommand, ISetAddressCommand
    {
        /// <summary>
        ///     Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="oldSensorAddress">Address of the sensor to command.</param>
        /// <param name="newSensorAddress">Address to set to the sensor.</param>
        public void Encode(byte oldSensorAddress, byte newSensorAddress)
        {
            // Two digits with padding: 7 becomes "07" and 12 becomes "12". Only the last digit is
            // sent, so 12 is written as '2'.
            var address = newSensorAddress.ToString("00");
            var lower = address.GetBytes().Last();

            // The high byte is zero and the low byte is the ASCII digit, in one register.
            var message = new byte[] {0x00, lower};
            CommandBytes = CreateWriteCommandCode(oldSensorAddress, MemoryMapping.SetSdi12AddressInstruction, message);
        }

        /// <summary>
        ///     Command is writing only byte onto the bus.
        /// </summary>
        protected override ushort BytesToWrite
        {
            get { return 2; }
        }
    };
}
