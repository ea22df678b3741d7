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
        public void ParameterDetailShowsHistoryAndCurrentCoefficients()
        {
            this.OpenParameter("CTZ00001", "Param_SpecificConductivity");
            this.Shot("parameter");
            var history = this.app.Rows("calibrationLogListBox");
            Assert.Equal(10, history.Count);
            Assert.Contains("Factory", history[0]);
            Assert.NotEmpty(this.app.Rows("currentCalibrationListBox"));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void OffsetAndFactoryResetChangeTheCoefficients()
        {
            this.OpenParameter("CTZ00001", "Param_Temperature");
            Assert.Equal("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            this.app.Set("offsetValue", "2");
            this.app.Click("changeOffsetButton");
            Assert.True(this.app.WaitForMessage(Translate.Main_ActionSuccessfull));
            this.Shot("offset");
            Assert.NotEqual("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            this.app.Click("resetCoefficientsButton");
            Assert.True(this.app.WaitFor(() => this.app.Messages.Count(x => x == Translate.Main_ActionSuccessfull) == 2));
            Assert.Equal("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void LogEntryIsShownRenamedAndLoaded()
        {
            this.OpenParameter("CTZ00001", "Param_SpecificConductivity");
            this.ClickCell("calibrationLogListBox", "1" + ".", 5);
            Assert.True(this.app.WaitFor(() => this.Visible("logResultsListBox")));
            this.Shot("log");
            Assert.NotEmpty(this.app.Rows("logResultsListBox"));
            Assert.Equal("Factory", this.app.Find("siteNameValue").Text);
            this.app.Set("siteNameValue", "Lake");
            this.app.Click("changeSiteNameButton");
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
            Assert.Contains("Lake", this.app.Rows("calibrationLogListBox")[0]);
            this.ClickCell("calibrationLogListBox", "1" + ".", 5);
            Assert.True(this.app.WaitFor(() => this.Visible("loadButton")));
            this.app.Click("loadButton");
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
            Assert.Equal(2, this.app.Messages.Count(x => x == Translate.Main_ActionSuccessfull));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void RealTimeLogsMeasuresToCsv()
        {
            string file = Path.Combine(Path.GetTempPath(), "uijobs3-realtime.csv");
            File.Delete(file);
            this.OpenMain();
            this.app.Click("realTimeButton");
            Assert.True(this.app.WaitFor(() => this.Visible("realTimeListBox") && this.app.Rows("realTimeListBox").Count > 2));
            this.app.FilePath = file;
            this.app.Click("logButton");
            Assert.True(this.app.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length >= 5, 20000));
            this.Shot("realtime");
            this.app.Click("logButton");
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("CTZ00001", lines[0]);
            Assert.Contains("ODO00001", lines[0]);
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void CalibrationIsStoredAfterValidationOnly()
        {
            this.OpenMain();
            this.app.Invoke(() => ((CheckBox)this.app.Find<CustomListBox>("sensorListBox").Items[1].SubItems[0]).Checked = false);
            this.app.Click("calibrateButton");
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationButton")));
            this.app.Invoke(() => this.app.Find("parameterFlowLayoutPanel").Controls.Cast<RadioButton>().Last().Checked = true);
            foreach (bool validate in new[] { false, true })
            {
                this.app.Invoke(() => this.app.Find<ComboBox>("siteSelectionValue").SelectedIndex = 1);
                this.app.Set("siteNameValue", "River");
                this.app.Set("operatorNameValue", "Ann");
                this.app.Click("calibrationButton");
                Assert.True(this.app.WaitFor(() => this.Visible("nextButton")));
                this.app.Click("nextButton");
                Assert.True(this.app.WaitFor(() => this.Visible("validateCalibrationButton")));
                Assert.Single(this.app.Rows("logResultsListBox"));
                this.app.Click(validate ? "validateCalibrationButton" : "rejectCalibrationButton");
                Assert.True(this.app.WaitFor(() => this.Visible("calibrationButton")));
                this.app.Invoke(() => this.app.Find("parameterFlowLayoutPanel").Controls.Cast<RadioButton>().Last().Checked = true);
                string site = this.app.Invoke(() => this.app.Find<ComboBox>("siteSelectionValue").Items[1].ToString());
                Assert.Equal(validate, site.Contains("River"));
            }
            this.Shot("sites");
            Assert.Empty(this.app.Errors);
        }

        /// <summary>The parameter screen of one sensor's parameter (its name's string id).</summary>
        private void OpenParameter(string serialNumber, string parameter)
        {
            this.OpenMain();
            this.ClickCell("sensorListBox", serialNumber, 5);
            Assert.True(this.app.WaitFor(() => this.Visible("parameterListBox")));
            this.ClickCell("parameterListBox", Translate.GetString(parameter), 5);
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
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
