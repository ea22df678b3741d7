#region

using System;
using System.Collections.Generic;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Broadcast address to change sensor address using its coded serial number.
    /// </summary>
    public class BroadcastChangeAddressCommand : AbstractCommand, IBroadcastChangeAddressCommand
    {
        /// <summary>
        /// Encode sensor address change.
        /// </summary>
        /// <param name="serialNumber">Serial number of the sensor to force address.</param>
        /// <param name="newAddress">New address of the broadcasted command</param>
        public void Encode(string serialNumber, byte newAddress)
        {
            List<byte> message = new List<byte>();

            // The serial number goes in padded or cut to 32 characters, so the sensor can match it
            // against its own.
            message.AddRange(serialNumber.Format(32).GetBytes());
            // The new address is widened to a 16-bit register, so address 5 is sent as 00 05.
            message.AddRange(((ushort)newAddress).GetReversedBytes());

            // Address 0 is the broadcast address. Only the sensor whose serial number matches
            // should take the new address.
            CommandBytes = CreateWriteCommandCode(0, MemoryMapping.ChangeAddressBroadcastInstruction, message.ToArray());
        }

        /// <summary>
        /// No response expected when sending this command on the bus.
        /// </summary>
        public int ResponseLength
        {
            get
            {
                // Broadcast frames get no reply, so callers should not wait for one.
                return 0;
            }
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            // No reply is ever decoded for a broadcast, so reaching this call is a usage error.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Broadcasting a command takes longer due to the fact that broadcasting is done at 9600 rather then 115200.
        /// </summary>
        public new int TimeOut
        {
            get
            {
                // Hides the base TimeOut. It only applies through a reference of this class's
                // type, not through AbstractCommand.
                return 100;
            }
        }
    }
}
