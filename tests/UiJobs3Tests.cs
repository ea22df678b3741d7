using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ralvavik.Calibration.UI;
using Ralvavik.Common;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Jobs 13 to 17 of DESIGN.md through the window: parameter detail, coefficients, a log entry,
    /// real time and the calibration wizard, against the stand-in's two sensors.
    /// </summary>
    public class UiJobs3Tests : IDisposable
    {
        private readonly AppHarness app = new AppHarness("uijobs3", "sensors.txt");

        public void Dispose()
        {
            this.app.Dispose();
        }

        [Fact]
        public void Probe()
        {
            this.OpenMain();
            this.Shot("main");
            this.ClickCell("sensorListBox", "CTZ00001", 5);
            Assert.True(this.app.WaitFor(() => this.Visible("parameterListBox")));
            this.Shot("sensor");
            this.ClickCell("parameterListBox", Translate.GetString("Param_SpecificConductivity"), 5);
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
            this.Shot("parameter");
            Assert.Empty(this.app.Errors);
        }

        /// <summary>Built-in module, the stand-in's port, Connect, Scan: the main screen with its rows.</summary>
        private void OpenMain()
        {
            this.app.Click(Translate.UI_ApplicationName);
            Assert.True(this.app.WaitFor(() => this.Visible("connectButton")));
            this.app.Invoke(() =>
            {
                ComboBox ports = this.app.Find<ComboBox>("portCombobox");
                ports.SelectedIndex = ports.Items.Cast<object>().ToList().FindIndex(x => (Port)x.GetType().GetProperty("Port").GetValue(x) == Port.USB);
            });
            this.app.Invoke(() => this.app.Find("portNameCombobox").GetType().GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.app.Find("portNameCombobox"), new object[] { EventArgs.Empty }));
            Console.WriteLine("PORTS: " + this.app.Invoke(() => string.Join(",", this.app.Find<ComboBox>("portNameCombobox").Items.Cast<object>())) + " want " + this.app.PortName);
            this.app.Set("portNameCombobox", this.app.PortName);
            this.app.Click("connectButton");
            Assert.True(this.app.WaitFor(() => this.Visible("scanButton")));
            this.app.Click("scanButton");
            Assert.True(this.app.WaitFor(() => this.app.Rows("sensorListBox").Count == 2, 60000));
        }

        private bool Visible(string name)
        {
            Control control = this.app.Find(name);
            return control != null && control.Visible;
        }

        /// <summary>Clicks the control in a list row: the first row holding that text, at that column.</summary>
        private void ClickCell(string list, string text, int column)
        {
            this.app.Invoke(() =>
            {
                Item row = this.app.Find<CustomListBox>(list).Items.First(x => x.SubItems.Any(y => (y is Control ? ((Control)y).Text : Convert.ToString(y)) == text));
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(row.SubItems[column], new object[] { EventArgs.Empty });
            });
        }

        private void Shot(string name)
        {
            System.Threading.Thread.Sleep(500);
            using (Process process = Process.Start(new ProcessStartInfo("import", "-window root /tmp/uij3-" + name + ".png") { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }
    }
}
