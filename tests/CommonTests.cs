using System;
using System.Collections.Generic;
using System.IO;
using Ralvavik.Common;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Ralvavik.Common: the conversions the Modbus frames are built and decoded with, the real
    /// time CSV log and the application log.
    /// </summary>
    [Collection("Log")]
    public class CommonTests
    {
        [Fact]
        public void FrameValuesAreBigEndianAndRoundTrip()
        {
            Assert.Equal(new byte[] { 0x00, 0x07 }, ((ushort)7).GetReversedBytes());
            Assert.Equal(new byte[] { 0xFF, 0xFF }, ((short)-1).GetReversedBytes());
            Assert.Equal(new byte[] { 0x41, 0x48, 0x00, 0x00 }, 12.5f.GetReversedBytes());
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, 0x12345678u.GetReversedBytes());

            byte[] reply = { 0x20, 0x01, 0x02, 0xFF, 0xFE, 0x44, 0x7D, 0x50, 0x00 };
            Assert.Equal(0x0102, reply.GetRange(1, 2).GetReversedUInt16());
            Assert.Equal(-2, reply.GetRange(3, 2).GetReversedInt16());
            Assert.Equal(1013.25f, reply.GetRange(5, 4).GetReversedFloat());
            Assert.Equal(0x447D5000u, reply.GetRange(5, 4).GetReversedUInt32());
            Assert.ThrowsAny<ArgumentException>(() => reply.GetRange(6, 4));
        }

        [Fact]
        public void StringsAreOneBytePerCharacterPaddedWithNul()
        {
            byte[] operatorName = "alice".Format(16).GetBytes();
            Assert.Equal(16, operatorName.Length);
            Assert.Equal("alice", operatorName.GetString());
            Assert.Equal("0123456789ABCDEF", "0123456789ABCDEFGH".Format(16));

            // The SDI-12 address register is written { 0x00, '7' } and parsed back as a byte.
            byte address;
            Assert.True(byte.TryParse(new byte[] { 0x00, (byte)'7' }.GetString(), out address));
            Assert.Equal(7, address);
        }

        [Fact]
        public void RealTimeLogWritesHeaderThenOneRowPerWrite()
        {
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            RealTimeLog.Initialise(fileName, new List<string[]>
            {
                new[] { "SN01", "Temperature", "°C" },
                new[] { "SN01", "Temperature", "Status" },
            });
            RealTimeLog.Write(new[] { 21.5f }, new byte[] { 4 });
            RealTimeLog.Finalise();

            string[] lines = File.ReadAllLines(fileName);
            File.Delete(fileName);
            Assert.Equal(4, lines.Length);
            Assert.Equal(";SN01;SN01", lines[0]);
            Assert.Equal("Time;°C;Status", lines[2]);
            Assert.EndsWith(";21.5;4", lines[3]);
        }

        [Fact]
        public void LogWriteNeverThrows()
        {
            Log.Write("not initialised", Severity.Error, (int)eventID.Error_Action_Failed);
            Log.Initialize("Ralvavik.Tests", "RalvavikTests");
            Log.Write("message");
        }
    }
}
