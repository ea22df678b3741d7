using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
    /// SensorManager and ConnectionModel against the stand-in bus: a bus of their own
    /// (stubs/sensors-conflict.txt: two sensors share address 1, ODO00001 at 2). The test process needs LD_PRELOAD set as
    /// for the program.
    /// </summary>
    public class MainTests : IClassFixture<MainTests.Bus>, IDisposable
    {
        private readonly SensorManager sensorManager = new SensorManager();

        private readonly Bus bus;

        private readonly IViewFactory views = FactoryProvider.ViewFactory;

        private readonly List<ErrorEventArgs> errors = new List<ErrorEventArgs>();

        public MainTests(Bus bus)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
            FactoryProvider.ViewFactory = new Views();
            this.bus = bus;
            this.sensorManager.ErrorOccurred += (x, y) => { lock (this.errors) this.errors.Add(y); };
        }

        public void Dispose()
        {
            this.sensorManager.Dispose();
            FactoryProvider.ViewFactory = this.views;
        }

        [Fact]
        public void ScanBuildsEachSensorFromTheBusAndReportsASharedAddressAsAConflict()
        {
            List<Sensor> sensors = new List<Sensor>();
            List<byte> conflicts = new List<byte>();
            this.sensorManager.SensorDetectedEvent += (x, y) => sensors.Add(y.Sensor);
            this.sensorManager.ConflictDetectedEvent += (x, y) => conflicts.Add(y.Address);
            Assert.True(this.sensorManager.Connect(Port.USB, this.bus.PortName, true));

            // Addresses 4 to 247 are given as taken, so that only 1 to 3 are probed.
            this.sensorManager.Scan(Enumerable.Range(4, 244).Select(x => (byte)x).ToList(), new List<byte>());

            Sensor sensor = sensors.Single();
            Assert.Equal(new object[] { "ODO00001", "ODO/Temp WIPER RALVAVIK", (byte)2, "2.01", "%Sat" },
                new object[] { sensor.SerialNumber, sensor.StringId, sensor.Address, sensor.Firmware, sensor.ParameterUnits[1] });
            Assert.Equal(new byte[] { 1 }, conflicts);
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

        [Fact]
        public void ConnectionModelListsTheStandInPortAndConnects()
        {
            IConnectionModel model = new ConnectionModel(this.sensorManager);
            bool connected = false;
            model.ConnectionRequested += (x, y) => connected = true;

            Assert.Contains(this.bus.PortName, model.PortNames(Port.USB));
            model.SelectedPort = Port.USB;
            model.SelectedPortName = this.bus.PortName;
            model.Connect();

            Assert.True(connected && model.IsConnected);
            model.Disconnect();
            Assert.False(model.IsConnected);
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

        private class Progress : IProgressable
        {
            private readonly ManualResetEvent closed = new ManualResetEvent(false);

            public bool IsCompleted { get { return false; } }
            public bool IsCanceled { get { return false; } }
            public void SetTitle(string title) { }
            public void SetValue(int value) { }
            public void UpdateMessage(string message) { }
            public void Show() { this.closed.WaitOne(); }
            public void Close() { this.closed.Set(); }
        }

        private class Views : IViewFactory
        {
            public IProgressable CreateDefaultProgressForm() { return new Progress(); }
            public IProgressable CreateCancelableProgressForm() { return new Progress(); }
            public IProgressable CreateInitialisationProgressForm() { return new Progress(); }
            public IApplicationView CreateApplicationView() { return null; }
            public IMainView CreateMainView() { return null; }
            public IConnectionView CreateConnectionView() { return null; }
            public ISensorView CreateSensorView() { return null; }
            public IUserSettingsView CreateUserSettingsView() { return null; }
            public IParameterView CreateParameterView() { return null; }
            public ILogView CreateLogView() { return null; }
            public IConflictView CreateConflictView() { return null; }
            public IParameterSelectionView CreateParameterSelectionView() { return null; }
            public IRealTimeView CreateRealTimeView() { return null; }
            public IStepView CreateStepView() { return null; }
            public ISummaryView CreateSummaryView() { return null; }
            public ICommandLog CreateCommandView() { return null; }
            public IModuleSelectionView CreateModuleSelectionView() { return null; }
        }
    }
}
