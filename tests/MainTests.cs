using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Ralvavik.Calibration.Main;
using Ralvavik.Common;
using Ralvavik.Resources;
using Xunit;
using ErrorEventArgs = Ralvavik.Common.ErrorEventArgs;

namespace Ralvavik.Tests
{
    /// <summary>
    /// SensorManager against the stand-in bus: a bus of its own (stubs/sensors-conflict.txt: two
    /// sensors share address 1, ODO00001 at 2). The test process needs LD_PRELOAD set as for the program.
    /// </summary>
    public class MainTests : IClassFixture<MainTests.Bus>, System.IDisposable
    {
        private readonly SensorManager sensorManager = new SensorManager();

        private readonly Bus bus;

        private readonly List<ErrorEventArgs> errors = new List<ErrorEventArgs>();

        public MainTests(Bus bus)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
            this.bus = bus;
            this.sensorManager.ErrorOccurred += (x, y) => { lock (this.errors) this.errors.Add(y); };
        }

        public void Dispose()
        {
            this.sensorManager.Dispose();
        }

        [Fact]
        public void AFailingCallRaisesErrorOccurredWithTheCalibrationError()
        {
            Sensor sensor = new Sensor("ODO00001", "ODO/Temp WIPER RALVAVIK", 2, "2.01", 0, "1.00", 200, new string[5], 0, 1, new Dictionary<Ralvavik.Calibration.Parameter, Ralvavik.Calibration.Range>());
            Assert.True(this.sensorManager.Connect(Port.USB, this.bus.PortName, true));

            Assert.False(this.sensorManager.ChangeAddress(sensor, 1));

            ErrorEventArgs error = this.WaitForError();
            Assert.Equal(Translate.Calibration_CanNotChangeAddress, error.Message);
            Assert.Equal((int)eventID.AddressNotMofified, error.IDMessage);
            Assert.Equal(2, sensor.Address);
        }

        private ErrorEventArgs WaitForError()
        {
            // The manager posts its errors to the context that built it.
            for (int i = 0; i < 50 && this.errors.Count == 0; i++)
            {
                Thread.Sleep(100);
            }
            lock (this.errors)
            {
                return this.errors.Single();
            }
        }

        /// <summary>
        /// The stand-in bus on a pty of its own (stubs/sensors-conflict.txt).
        /// </summary>
        public class Bus : StandInBus
        {
            public Bus() : base("main", "sensors-conflict.txt")
            {
            }
        }
    }
}
