/*
 * Builds a write request that stores a Level at the TemporarySiteIndex address. The reply is
 * checked by AbstractWriteCommand against the two bytes declared here.
 */
using Ralvavik.Calibration;
using Ralvavik.Common;
using Ralvavik.Communication;
namespace Ralvavik.Protocol.Modbus
{
    // ReSharper disable once InconsistentNaming
    public class SetTemporarySiteIndexCommand : AbstractWriteCommand, ISetTemporarySiteIndexCommand
    {
        protected override ushort BytesToWrite
        {
            get
            {
                // The Level is cast to one ushort, so exactly two bytes go out.
                return 2;
            }
        }

        public void Encode(byte sensorAddress, Level level)
        {
            CommandBytes = CreateWriteCommandCode(
                sensorAddress,
                MemoryMapping.TemporarySiteIndex,
                ((ushort) level).GetReversedBytes());
        }
    }
}
