#region

using System.Collections.Generic;
using Ralvavik.Calibration;
using Ralvavik.Common;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    /// Command to check Bootloader header.
    /// </summary>
    public class CheckBootloadHeaderCommand : AbstractCommand, ICheckBootloadHeaderCommand
    {
        /// <summary>
        /// Encode the parameters in a form supported by the command.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to command.</param>
        /// <param name="headerLines">Lines to make the header.</param>
        public void Encode(byte sensorAddress, IEnumerable<string> headerLines)
        {
            // The header lines are joined with no separator into one write payload.
            var line = string.Empty;
            foreach (var item in headerLines)
            {
                line += item;
            }

            // The joined text must stay under 255 bytes to fit the one-byte byte count.
            CommandBytes = CreateWriteCommandCode(sensorAddress, MemoryMapping.LoadBootloader, line.GetBytes());
        }

        /// <summary>
        /// Code sent on the bus.
        /// </summary>
        /// <param name="sensorAddress">Address of the sensor to address.</param>
        /// <param name="response">Response sent by the sensor.</param>
        /// <returns>True if decoding response was sucessful, false otherwise.</returns>
        protected override bool InternalDecode(byte sensorAddress, IEnumerable<byte> response)
        {
            // Any reply that passes the CRC check counts as success. Its content is not inspected.
            return true;
        }

        /// <summary>
        /// Get the time for Timeout in us.
        /// </summary>
        public new int TimeOut
        {
            get
            {
                // Hides the base TimeOut. It only applies through a reference of this class's
                // type.
                return 1000;
            }
        }

        /// <summary>
        /// We should receive a \12c character and the memory library name which is 8 bytes long.
        /// </summary>
        public int ResponseLength
        {
            get
            {
                // Kept equal to the expected reply size. The transport relies on it to know when
                // the reply is complete.
                return 8;
            }
        }
    }
}
