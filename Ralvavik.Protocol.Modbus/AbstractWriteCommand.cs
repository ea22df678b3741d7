/*
 * Shared reply check for write commands, each of which expects an 8-byte response.
 */
using Ralvavik.Common;
using Ralvavik.Communication;
using System;
using System.Collections.Generic;
namespace Ralvavik.Protocol.Modbus
{
    public abstract class AbstractWriteCommand : AbstractCommand
    {
        protected abstract ushort BytesToWrite { get; }

        public int ResponseLength { get { return 8; } }

        protected override bool InternalDecode(byte sensorAddress, IEnumerable<Byte> response) 
        {
            // Bytes 2 and 3, read by GetReversedUInt16 and doubled, must equal BytesToWrite: a
            // value of 1 matches 2.
            return response.GetRange(2, 2).GetReversedUInt16() * 2 == BytesToWrite;
        }
    }
}
