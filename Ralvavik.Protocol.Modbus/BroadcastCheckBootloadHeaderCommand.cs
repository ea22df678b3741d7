#region

using System;
using System.Collections.Generic;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Broadcast QA command to check Bootloader header.
    /// </summary>
    public class BroadcastCheckBootloadHeaderCommand : AbstractCommand, IBroadcastCheckBootloadHeaderCommand
    {
        /// <summary>
        /// Encode IHEX file.
        /// </summary>
        /// <param name="lines">IHEX file lines.</param>
        public void Encode(IEnumerable<string> lines)
        {
            // The header lines are joined with no separator into one write payload.
            var line = string.Empty;
            foreach (var item in lines)
            {
                line += item;
            }

            // Goes to address 0, so every sensor on the bus gets the header. The joined text must
            // stay under 255 bytes to fit the one-byte byte count.
            CommandBytes = CreateWriteCommandCode(0, MemoryMapping.LoadBootloader, line.GetBytes());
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
                // type.
                return 500;
            }
        }
    }
}
