using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
    /// against a stand-in bus of its own (stubs/start-bus.sh): sensors at 1 (CTZ), 2 (WIPER) and
    /// 7, two sensors sharing address 5. The test process needs LD_PRELOAD set as for the program.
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
        public void ScanFindsTheSensorsAndReportsASharedAddressAsAConflict()
        {
            bool detected, conflict;

            Assert.True(this.calibration.Scan(1, out detected, out conflict));
            Assert.True(detected);
            Assert.False(conflict);

            Assert.False(this.calibration.Scan(5, out detected, out conflict));
            Assert.False(detected);
            Assert.True(conflict);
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
        public void AWrongCrcFailsTheCommandWithACrcError()
        {
            float[] values;
            MeasureStatus[] statuses;

            Assert.False(this.calibration.GetMeasures(5, out values, out statuses));
            Assert.Equal(Error.Crc, this.calibration.ErrorDetail.Error);
        }

        [Fact]
        public void SensorInformationIsReadFromTheSensor()
        {
            string serialNumber, protocol, description, firmware, hardware;
            int revision;
            ushort duration;
            string[] units;

            Assert.True(this.calibration.GetSensorInformation(1, out serialNumber, out protocol, out description, out firmware, out revision, out hardware, out duration, out units));
            Assert.Equal("CTZ00001", serialNumber);
            Assert.Equal("CTZ/Salinity/Temp RALVAVIK", description);
            Assert.Equal("1.05", firmware);
            Assert.Equal(new[] { "degC", "mS/cm", "psu" }, units.Take(3));
            Assert.True(duration > 0);
        }

        [Fact]
        public void MeasuresAreTakenThenRead()
        {
            float[] values;
            MeasureStatus[] statuses;

            Assert.True(this.calibration.BroadcastTakeMeasure());
            Assert.True(this.calibration.TakeMeasure(1, Parameter.One));
            Assert.True(this.calibration.GetMeasures(1, out values, out statuses));
            Assert.Equal(new[] { 20.5f, 12.3f, 8.1f }, values.Take(3));
            Assert.All(statuses, x => Assert.Equal(MeasureStatus.Ok, x));
        }

        [Fact]
        public void AddressChangesByAddressAndBySerialNumber()
        {
            bool detected, conflict, available;

            Assert.False(this.calibration.ChangeAddress(7, 1));
            Assert.True(this.calibration.ChangeAddress(7, 8));
            Assert.True(this.calibration.Scan(8, out detected, out conflict) && detected);

            Assert.True(this.calibration.ChangeAddress("CTZ00007", 7, out available));
            Assert.True(available);
            Assert.True(this.calibration.Scan(7, out detected, out conflict) && detected);
        }

        [Fact]
        public void UserSettingsAndTheConfigurationWordAreWrittenThenReadBack()
        {
            short[] settings;
            Range range;
            bool autoClean;

            Assert.True(this.calibration.SetUserSetting(2, UserSetting.One, -7));
            Assert.True(this.calibration.GetUserSettings(2, out settings));
            Assert.Equal(-7, settings[(int)UserSetting.One]);

            Assert.True(this.calibration.SetAutoClean(2, true));
            Assert.True(this.calibration.SetRange(2, Parameter.One, Range.Second));
            Assert.True(this.calibration.GetRange(2, Parameter.One, out range));
            Assert.Equal(Range.Second, range);
            Assert.True(this.calibration.GetAutoClean(2, out autoClean));
            Assert.True(autoClean);
        }

        [Fact]
        public void CompensationsAreSetSentToAllAndApplied()
        {
            float value;
            Compensation applied;

            Assert.True(this.calibration.SetCompensation(1, Compensation.Salinity, 35.5f));
            Assert.True(this.calibration.GetCompensation(1, Compensation.Salinity, out value));
            Assert.Equal(35.5f, value);

            Assert.True(this.calibration.BroadcastCompensation(Compensation.Pressure, 1013f));
            Assert.True(this.calibration.GetCompensation(2, Compensation.Pressure, out value));
            Assert.Equal(1013f, value);

            Assert.True(this.calibration.ApplyCompensations(1, Parameter.Two, Compensation.Temperature | Compensation.Salinity));
            Assert.True(this.calibration.ReadCompensations(1, Parameter.Two, out applied));
            Assert.Equal(Compensation.Temperature | Compensation.Salinity, applied);
        }

        [Fact]
        public void ACalibrationStepIsValidatedIntoItsSite()
        {
            float value;
            CoefficientStatus status;
            Level level;
            bool noMatching;
            string date, operatorName;

            Assert.True(this.calibration.ResetCalibration(1));
            Assert.True(this.calibration.SetTemporarySiteIndex(1, Level.Site3));
            Assert.True(this.calibration.ValidateStep(1, Coefficient.Offset, Reference.Low, 0.5f));
            Assert.True(this.calibration.GetCurrentCalibrationValue(1, Coefficient.Offset, out value, out status));
            Assert.True(Extensions.Is(status, CoefficientStatus.IsCalibrated));

            Assert.True(this.calibration.ValidateCalibration(1, Parameter.One, "Alice"));
            Assert.True(this.calibration.GetCurrentCalibrationLevel(1, Parameter.One, out level, out noMatching));
            Assert.False(noMatching);
            Assert.Equal(Level.Site3, level);
            Assert.True(this.calibration.GetCalibrationInformation(1, Level.Site3, Parameter.One, out date, out operatorName));
            Assert.Equal("Alice", operatorName);
        }

        [Fact]
        public void BootloadLoadsTheFirmwareAndTheSensorComesBack()
        {
            bool lastLine, detected, conflict;

            Assert.True(this.calibration.CheckBootloadHeader(1, Header("CTZ/Salinity/Temp RALVAVIK")));
            Assert.True(this.calibration.WriteBootLine(1, ":10003000050101010000000000000000000000000000B4\n"));
            Assert.True(this.calibration.InitialiseBootload(1));
            Assert.True(this.calibration.WriteApplicationLine(1, ":10000000000102030405060708090A0B0C0D0E0F78\n", out lastLine));
            Assert.False(lastLine);
            Assert.True(this.calibration.WriteApplicationLine(1, ":00000001FF\n", out lastLine));
            Assert.True(lastLine);
            Assert.True(this.calibration.FinaliseBootload(1));
            Assert.True(this.calibration.Scan(1, out detected, out conflict) && detected);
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
                this.bus = new StandInBus("calibration", "sensors.txt",
                    "5; CTZ00005; CTZ/Salinity/Temp RALVAVIK; 1.05; 20 10 8 0 0; degC mS/cm psu - -",
                    "5; CTZ00006; CTZ/Salinity/Temp RALVAVIK; 1.05; 21 11 8 0 0; degC mS/cm psu - -",
                    "7; CTZ00007; CTZ/Salinity/Temp RALVAVIK; 1.05; 19 12 8 0 0; degC mS/cm psu - -");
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
