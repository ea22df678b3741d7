/*
 * Runs the detail-screen jobs against one program instance shared by the class. The Program
 * fixture starts it, ticks echo, connects and scans until two sensor rows show. Each test opens a
 * sensor through Detail, acts through Set and Do, and reads the result back with Read on a second
 * Calibration connected to the same port. Sensor state left by one test carries over to the next,
 * such as Job7 moving the CTZ to 5. For that reason sensors are found by serial, and Address reads
 * the current address from the screen rather than using a fixed one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralvavik.Calibration;
using Ralvavik.Calibration.UI;
using Ralvavik.Common;
using Ralvavik.Resources;
using Ralvavik.Sensors;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Jobs 6 to 12 of DESIGN.md through the window, from the sensor detail screen, against the
    /// stand-in's two sensors (scanned once for the class); each result is read back from the bus.
    /// </summary>
    public class UiJobs2Tests : IClassFixture<UiJobs2Tests.Program>
    {
        /// <summary>
        /// Serial of the sensor shown at address 1 after the scan.
        /// </summary>
        private const string Ctz = "CTZ00001";

        private const string Odo = "ODO00001";

        /// <summary>
        /// Owned by the fixture, which disposes it once after all tests.
        /// </summary>
        private readonly AppHarness app;

        public UiJobs2Tests(Program program)
        {
            this.app = program.App;
        }

        [Fact]
        public void Job6SensorDetailShowsInformationLiveMeasuresAndExtendedParameters()
        {
            this.Detail(Ctz);
            Assert.Equal("1.05.00", this.app.Find("firmwareValue").Text);
            Assert.Equal("1.00", this.app.Find("hardwareValue").Text);
            Assert.Equal(SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").Description, this.app.Find("descriptionValue").Text);
            this.app.Click("refreshButton");
            // Temperature, conductivity and salinity from the measures, battery from the extended values.
            Assert.Equal(new[] { 20.5f, 12.3f, 8.1f, 10f }.Select(x => x.ToFormattedString()), this.app.Rows("parameterListBox").Select(x => x[1]));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job7ChangeTheModbusAddress()
        {
            this.Detail(Ctz);
            // As a user types one digit, then validates.
            this.app.Invoke(() => this.app.Find("addressValue").Text = "5");
            this.Do("changeAddressButton");
            // Asking address 5 for its serial and getting CTZ00001 shows that the move reached the
            // sensor.
            Assert.Equal(Ctz, this.Read(x => { string serial; x.GetSensorSerialNumber(5, out serial); return serial; }));
            this.app.Click("backButton");
            // Column 2 of the main list shows the new address once the test goes back.
            Assert.Equal("5", this.app.Rows("sensorListBox").First(x => x[1] == Ctz)[2]);
        }

        [Fact]
        public void Job8ChangeTheSdi12Address()
        {
            // After the screen of a sensor without an SDI-12 row, the ODO's shows it again.
            this.Detail(Odo);
            // Walks up the parents of sdi12AddressPanel to the SensorView that holds it. Edit then
            // loads it with an LTS sensor's data before the ODO is opened again.
            this.app.Invoke(() =>
            {
                Control view = this.app.Find("sdi12AddressPanel");
                while (!(view is SensorView))
                    view = view.Parent;
                ((SensorView)view).Edit("LTS00001", "LowTuS/Temperature RALVAVIK", "1.00", 0, "1.00", new string[5]);
            });
            this.Detail(Odo);
            this.app.Invoke(() => this.app.Find("sdi12AddressValue").Text = "7");
            this.Do("changeSdi12AddressButton");
            // Address() is used because the ODO's address may have been changed by an earlier
            // test.
            Assert.Equal(7, this.Read(x => { byte sdi12; x.GetSdi12Address(this.Address(), out sdi12); return sdi12; }));
        }

        [Fact]
        public void Job9SetAndApplyACompensation()
        {
            this.Detail(Ctz);
            this.app.Set("compensation0Value", "25.5");
            this.Do("compensation0Button");
            this.app.Set("applyCompensation0Checkbox", true);
            // The value reaches the sensor with the next measure.
            this.app.Click("refreshButton");
            // Both reads go through the bus, so they show what the sensor stores and not what the
            // screen holds.
            Assert.Equal(25.5f, this.Read(x => { float value; x.GetCompensation(this.Address(), Compensation.Temperature, out value); return value; }));
            Assert.Equal(Compensation.Temperature, this.Read(x => { Compensation applied; x.ReadCompensations(this.Address(), Parameter.One, out applied); return applied; }));
        }

        [Fact]
        public void Job10ChangeAParameterRange()
        {
            this.Detail(Ctz);
            // The library's comment for the high range is the label the range combo shows.
            string high = SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").ParameterConfigurationList[Parameter.One].RangeConfigurationList[Range.HIGH].Comment;
            this.app.Invoke(() =>
            {
                // Exactly one parameter row holds a combo in column 4, otherwise Single throws.
                // Selecting an item is the only action taken, and no button is clicked.
                ComboBox ranges = this.app.Find<CustomListBox>("parameterListBox").Items.Select(x => x.SubItems[4]).OfType<ComboBox>().Single();
                ranges.SelectedItem = ranges.Items.Cast<object>().Single(x => x.ToString() == high);
            });
            Assert.Equal(Range.HIGH, this.Read(x => { ushort average; IDictionary<Parameter, Range> ranges; x.GetPersistantConfig(this.Address(), new List<Parameter> { Parameter.One }, out average, out ranges); return ranges[Parameter.One]; }));
        }

        [Fact]
        public void Job11BootloadAFirmwareFileIntoOneSensor()
        {
            this.Detail(Odo);
            // Description ODO/Temp WIPER RALVAVIK, firmware 2.02, hardware 1.00; boot lines up to 1A00.
            this.app.FilePath = Path.Combine(Path.GetTempPath(), "ralvavik-uijobs2.a43");
            File.WriteAllLines(this.app.FilePath, new[]
            {
                ":10100000000102030405060708090A0B0C0D0E0F68",
                ":101010004F444F2F54656D70205749504552205210",
                ":10102000414C564156494B20202020202020202092",
                ":1010300002020001000000000000000000000000AB",
                ":10110000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFEF",
                ":101A0000AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA36",
                ":101A1000BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB16",
                ":00000001FF",
            });
            // Messages already shown are skipped, so only this click's messages are compared.
            int count = this.app.Messages.Count;
            this.app.Click("bootLoadButton");
            // The confirmation before loading (answered Yes), then the result.
            Assert.Equal(new[] { Translate.Main_BootloadConfirmationMessage, Translate.Main_ActionSuccessfull }, this.app.Messages.Skip(count));
            // The detail screen must show the new firmware, and so must the sensor itself when
            // read afterwards.
            Assert.Equal("2.02", this.app.Find("firmwareValue").Text);
            Assert.Equal("2.02", this.Read(x =>
            {
                string serial, protocol, description, firmware, hardware;
                int revision;
                ushort duration;
                string[] units;
                x.GetSensorInformation(this.Address(), out serial, out protocol, out description, out firmware, out revision, out hardware, out duration, out units);
                return firmware;
            }));
        }

        [Fact]
        public void Job12UserSettingsConfigurationBitsCleanerAndAutoClean()
        {
            this.Detail(Odo);
            // Read while the detail screen shows the address, before the user settings screen
            // opens.
            byte address = this.Address();
            this.app.Click("userSettingsButton");
            // Waits for the user settings screen before setting its controls.
            Assert.True(this.app.WaitFor(() => this.Visible("autoCleanButton")));
            this.app.Set("reglage1Value", "15");
            this.Do("reglage1Button");
            this.app.Set("checkBoxZero", true);
            this.Do("generalConfButton");
            this.app.Set("autoCleanCheckBox", true);
            this.Do("autoCleanButton");
            // The success comes once the cleaner has stopped.
            this.Do("fonction0Button");
            Assert.Equal(1f, this.Read(x => { float running; x.IsCleanerRunning(address, out running); return running; }));
            short[] settings = this.Read(x => { short[] values; x.GetUserSettings(address, out values); return values; });
            // Index UserSetting.One holds the value entered in reglage1.
            Assert.Equal(15, settings[(int)UserSetting.One]);
            // Bit 0 of the general configuration is the one set by checkBoxZero.
            Assert.Equal(1, settings[(int)UserSetting.GeneralConf] & 1);
            Assert.True(this.Read(x => { bool state; x.GetAutoClean(address, out state); return state; }));
        }

        /// <summary>From whatever screen: back to the main screen, then the sensor's detail.</summary>
        private void Detail(string serial)
        {
            // Stops once scanButton shows. With at most three clicks, a screen that cannot go back
            // fails in the wait below instead of looping.
            for (int i = 0; i < 3 && !this.Visible("scanButton"); i++)
            {
                this.app.Click("backButton");
            }
            this.app.Invoke(() =>
            {
                // The row is found by the serial in column 1. The protected Control.OnClick is
                // then invoked by reflection on the control in column 5, on the UI thread, as a
                // user click would.
                Item row = this.app.Find<CustomListBox>("sensorListBox").Items.First(x => Convert.ToString(x.SubItems[1]) == serial);
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row.SubItems[5], new object[] { EventArgs.Empty });
            });
            // Waits for the serial, since the shared view can still be showing the previous
            // sensor.
            Assert.True(this.app.WaitFor(() => this.Visible("parameterListBox") && this.app.Find("serialNumberValue").Text == serial));
        }

        /// <summary>Clicks a button whose job ends in the success message, and nothing else.</summary>
        private void Do(string button)
        {
            // Exactly one new message, the success one, must follow the click.
            int count = this.app.Messages.Count;
            this.app.Click(button);
            Assert.Equal(new[] { Translate.Main_ActionSuccessfull }, this.app.Messages.Skip(count));
        }

        /// <summary>The edited sensor's address, as the sensor screen shows it.</summary>
        private byte Address()
        {
            // The control's decimal Value is cast to byte on the UI thread.
            return this.app.Invoke(() => (byte)this.app.Find<NumericUpDown>("addressValue").Value);
        }

        private bool Visible(string name)
        {
            Control control = this.app.Find(name);
            // Find gives null for a name it does not find, and that counts as not visible.
            return control != null && control.Visible;
        }

        /// <summary>Reads the stand-in through a Calibration of its own while the program waits on its screen.</summary>
        private T Read<T>(Func<Calibration.Calibration, T> read)
        {
            // Each read opens, connects and disconnects its own Calibration, so the program keeps
            // its own connection.
            using (Calibration.Calibration calibration = new Calibration.Calibration())
            {
                Assert.True(calibration.Connect(Port.USB, this.app.PortName, true));
                T result = read(calibration);
                calibration.Disconnect();
                return result;
            }
        }

        /// <summary>The program on its main screen, connected to the stand-in and after one scan.</summary>
        public class Program : IDisposable
        {
            /// <summary>
            /// Read at field initialisation, before the constructor ticks the checkbox, and written
            /// back in Dispose.
            /// </summary>
            private readonly string echo = Ralvavik.Calibration.Main.ApplicationRegistry.Read(Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag);

            public Program()
            {
                this.App = new AppHarness("uijobs2");
                // Opens the module, ticks echo, connects and scans, then waits up to 60000 ms for
                // both sensors to be listed.
                this.App.Click(Translate.UI_ApplicationName);
                this.App.Set("echoCheckBox", true);
                this.App.Connect(Translate.UI_ApplicationName);
                this.App.Click("scanButton");
                Assert.True(this.App.WaitFor(() => this.App.Rows("sensorListBox").Count == 2, 60000));
            }

            public AppHarness App { get; private set; }

            public void Dispose()
            {
                this.App.Dispose();
                Ralvavik.Calibration.Main.ApplicationRegistry.Write(Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag, this.echo);
            }
        }
    }
}
