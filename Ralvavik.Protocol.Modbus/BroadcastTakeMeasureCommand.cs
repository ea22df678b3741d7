#region

using System;
using System.Collections.Generic;
using Ralvavik.Common;
using Ralvavik.Communication;

#endregion

namespace Ralvavik.Protocol.Modbus
{
    /// <summary>
    ///     Broadcast Take measure command.
    /// </summary>
    public class BroadcastTakeMeasureCommand : AbstractCommand, ICommand
    {
        #region constants

        /// <summary>
        ///     Message to append to start measure.
        /// </summary>
        private const ushort MeasureMessage = 0x1F;

        #endregion

        /// <summary>
        ///     Broadcast take measure.
        /// </summary>
        public BroadcastTakeMeasureCommand()
        {
            // Built once in the constructor because the frame has no parameters. Address 0 reaches
            // every sensor.
            CommandBytes = CreateWriteCommandCode(0, MemoryMapping.TakeMeasureInstruction,
                                                  MeasureMessage.GetReversedBytes());
        }

        /// <summary>
        ///     No response expected when sending this command on the bus.
        /// </summary>
        public int ResponseLength
        {
            // Broadcast frames get no reply, so callers should not wait for one.
            get { return 0; }
        }

        /// <summary>
        ///     Code sent on the bus.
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
        ///     Broadcasting a command takes longer due to the fact that broadcasting is done at 9600 rather then 115200.
        /// </summary>
        public new int TimeOut
        {
            // Hides the base TimeOut. It only applies through a reference of this class's type.
            get { return 100; }
        }
    };
}
