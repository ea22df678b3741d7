/*
 * Writes a fixed instruction word to the TakeMeasureInstruction address. The 8-byte reply is
 * accepted when it reports the two bytes declared here, and the command is kept out of logging.
 */
using Ralvavik.Calibration;
using Ralvavik.Common;
using Ralvavik.Communication;
using System;
namespace Ralvavik.Protocol.Modbus
{
    public class TakeMeasuresCommand : AbstractWriteCommand, IBasicCommand
    {
        /// <summary>
        /// The one 16-bit word written, which matches the BytesToWrite value of 2.
        /// </summary>
        private const UInt16 MeasureMessage = 0x1F;


        protected override ushort BytesToWrite
        {
            get
            {
                return 2;
            }
        }

        public bool Log
        {
            get
            {
                return false;
            }
        }

        public void Encode(byte sensorAddress)
        {
            CommandBytes = CreateWriteCommandCode(
                sensorAddress,
                MemoryMapping.TakeMeasureInstruction,
                MeasureMessage.GetReversedBytes());
        }
    }
}
