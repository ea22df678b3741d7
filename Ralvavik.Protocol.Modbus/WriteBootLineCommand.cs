/*
 * Writes one boot line to the LoadBootloader address using the shared write framing. The 8-byte
 * reply is accepted whatever it contains.
 */
using Ralvavik.Calibration;
using Ralvavik.Communication;
using Ralvavik.Common;
using System;
using System.Collections.Generic;

namespace Ralvavik.Protocol.Modbus
{
    public class WriteBootLineCommand : AbstractCommand, IWriteBootLineCommand
    {
        #region ICommand Members

        public int TimeOut
        {
            get
            {
                return 1000;
            }
        }

        public int ResponseLength
        {
            get
            {
                return 8;
            }
        }

        public void Encode(byte sensorAddress, string bootLine)
        {
            // The line's bytes go out as they are, with no fixed length, so nothing here pads or
            // checks them.
            CommandBytes = CreateWriteCommandCode(
            sensorAddress,
            MemoryMapping.LoadBootloader,
            bootLine.GetBytes());
        }

        #endregion

        protected override bool InternalDecode(byte sensorAddress, IEnumerable<Byte> response)
        {
            // The response is not examined, unlike AbstractWriteCommand, whose check compares the
            // reported count with BytesToWrite.
            return true;
        }
    }
}
