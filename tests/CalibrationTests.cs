using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Ralvavik.Calibration;
using Ralvavik.Common;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    using Calibration = Ralvavik.Calibration.Calibration;

    /// <summary>
    /// The Calibration API through the serial port adapter and the Modbus commands, over a pty,
    /// against a stand-in bus of its own (stubs/start-bus.sh): sensors at 1 (CTZ) and 2 (WIPER).
    /// The test process needs LD_PRELOAD set as for the program.
    /// </summary>
    public class CalibrationTests : IClassFixture<CalibrationTests.Bus>
    {
        private readonly Calibration calibration;

        public CalibrationTests(Bus bus)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
            this.calibration = bus.Calibration;
            Assert.True(this.calibration.IsConnected, bus.Error);
        }

        [Fact]
        public void NoReplyAtAnEmptyAddressIsNeitherASensorNorAConflict()
        {
            bool detected, conflict;

            Assert.False(this.calibration.Scan(9, out detected, out conflict));
            Assert.False(detected);
            Assert.False(conflict);
            Assert.Equal(Error.PortError, this.calibration.ErrorDetail.Error);
        }

        [Fact]
        public void AModbusExceptionFrameFailsTheCommandWithItsMessage()
        {
            Assert.False(this.calibration.CheckBootloadHeader(1, Header("ODO/Temp WIPER RALVAVIK")));
            Assert.Equal(Error.Exception, this.calibration.ErrorDetail.Error);
            Assert.Equal(Translate.Modbus_ExceptionIncorrectData, this.calibration.ErrorDetail.Message);
        }

        /// <summary>
        /// The three header lines of a firmware file, the description in the second and third.
        /// </summary>
        private static string[] Header(string description)
        {
            string hex = string.Concat(description.PadRight(32).Select(x => ((int)x).ToString("X2")));
            return new[]
            {
                ":10000000000102030405060708090A0B0C0D0E0F78\n",
                ":10001000" + hex.Substring(0, 32) + "00\n",
                ":10002000" + hex.Substring(32) + "00\n",
            };
        }

        /// <summary>
        /// The stand-in bus on a pty of its own, and the Calibration connected to it.
        /// </summary>
        public class Bus : IDisposable
        {
            private readonly StandInBus bus;

            public Bus()
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
                this.bus = new StandInBus("calibration");
                this.Calibration = new Calibration();
                if (!this.Calibration.Connect(Port.USB, this.bus.PortName, true))
                {
                    this.Error = "LD_PRELOAD=" + Environment.GetEnvironmentVariable("LD_PRELOAD") + ": " + this.Calibration.ErrorDetail.Message;
                }
            }

            public Calibration Calibration { get; private set; }

            public string Error { get; private set; }

            public void Dispose()
            {
                this.Calibration.Dispose();
                this.bus.Dispose();
            }
        }
    }
}
