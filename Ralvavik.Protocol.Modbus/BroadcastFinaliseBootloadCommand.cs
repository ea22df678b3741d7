#region

using System;
using System.Collections.Generic;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Broadcast command to back to Application mode.
    /// </summary>
    public class BroadcastFinaliseBootloadCommand : AbstractCommand, IBroadcastCommand
    {
        /// <summary>
        /// Message to append to finalize Bootloader.
        /// </summary>
        private const ushort ResetBootloaderMessage = 0x00;

        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        public void Encode()
        {
            // Writes the 16-bit value zero to the reset register of every sensor on the bus.
            CommandBytes = CreateWriteCommandCode(0, MemoryMapping.ResetBootloader, ResetBootloaderMessage.GetReversedBytes());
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
