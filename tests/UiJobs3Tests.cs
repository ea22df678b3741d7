/*
 * Drives the running window through AppHarness for parameter detail, coefficient changes, log
 * entry editing, real-time logging and calibration, asserting on list rows, visibility, user
 * messages and the bus log. Every test first reaches the main screen through OpenMain, which
 * connects and scans until two sensor rows appear; OpenParameter then follows a sensor row and a
 * parameter row down to the parameter screen. Screen changes are asynchronous, so each step waits
 * with WaitFor before reading controls. Each test ends by asserting that the harness recorded no
 * errors.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ralvavik.Calibration;
using Ralvavik.Calibration.UI;
using Ralvavik.Protocol.Modbus;
using Ralvavik.Resources;
using Ralvavik.Sensors;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Jobs 13 to 17 of DESIGN.md through the window: parameter detail, coefficients, a log entry,
    /// real time and the calibration wizard, against the stand-in's two sensors.
    /// </summary>
    public class UiJobs3Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own harness, and
        /// Dispose releases it when the test ends.
        /// </summary>
        private readonly AppHarness app = new AppHarness("uijobs3");

        public void Dispose()
        {
            this.app.Dispose();
        }

        [Fact]
        public void ParameterDetailShowsHistoryAndCurrentCoefficients()
        {
            this.OpenParameter("CTZ00001", "Param_SpecificConductivity");
            var history = this.app.Rows("calibrationLogListBox");
            // The parameter's calibration history holds ten entries, and the first row is the
            // factory calibration.
            Assert.Equal(10, history.Count);
            Assert.Contains("Factory", history[0]);
            Assert.NotEmpty(this.app.Rows("currentCalibrationListBox"));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void OffsetAndFactoryResetChangeTheCoefficients()
        {
            this.OpenParameter("CTZ00001", "Param_Temperature");
            // Reads the second cell of the first coefficient row, formatted with three decimals,
            // which starts at zero before any offset is applied.
            Assert.Equal("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            this.app.Set("offsetValue", "2");
            this.app.Click("changeOffsetButton");
            Assert.True(this.app.WaitForMessage(Translate.Main_ActionSuccessfull));
            Assert.NotEqual("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            this.app.Click("resetCoefficientsButton");
            // Messages accumulates across the test, so the offset's success is already counted
            // once and the reset must bring the count to exactly two.
            Assert.True(this.app.WaitFor(() => this.app.Messages.Count(x => x == Translate.Main_ActionSuccessfull) == 2));
            Assert.Equal("0.000", this.app.Rows("currentCalibrationListBox")[0][1]);
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void LogEntryIsShownRenamedAndLoaded()
        {
            this.OpenParameter("CTZ00001", "Param_SpecificConductivity");
            // Opens the log entry whose row holds the text "1.", clicking the control in column 5
            // of that row.
            this.ClickCell("calibrationLogListBox", "1.", 5);
            Assert.True(this.app.WaitFor(() => this.Visible("logResultsListBox")));
            Assert.NotEmpty(this.app.Rows("logResultsListBox"));
            Assert.Equal("Factory", this.app.Find("siteNameValue").Text);
            // Low and High share their steps: the last one stands, as on the parameter screen.
            Assert.Equal(SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").ParameterConfigurationList[Parameter.One].RangeConfigurationList[Range.HIGH].Comment, this.app.Find("rangeValue").Text);
            this.app.Set("siteNameValue", "Lake");
            this.app.Click("changeSiteNameButton");
            // Renaming the site returns to the history list, where the first row now carries the
            // new name.
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
            Assert.Contains("Lake", this.app.Rows("calibrationLogListBox")[0]);
            this.ClickCell("calibrationLogListBox", "1.", 5);
            Assert.True(this.app.WaitFor(() => this.Visible("loadButton")));
            this.app.Click("loadButton");
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
            // One success for the rename and one for loading the entry.
            Assert.Equal(2, this.app.Messages.Count(x => x == Translate.Main_ActionSuccessfull));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void RealTimeLogsMeasuresToCsv()
        {
            string file = Path.Combine(Path.GetTempPath(), "uijobs3-realtime.csv");
            // File.Delete does not throw when the file is absent, and removing it first means the
            // wait below only sees lines written by this run.
            File.Delete(file);
            this.OpenMain();
            this.app.Click("realTimeButton");
            // More than two rows shows the real-time list has filled with measures before settings
            // are changed.
            Assert.True(this.app.WaitFor(() => this.Visible("realTimeListBox") && this.app.Rows("realTimeListBox").Count > 2));
            this.app.Set("movingAverageValue", 10);
            this.app.Click("movingAverageButton");
            // Controls are read on the UI thread through Invoke; the compensation editor is the
            // first child of the first control in the flow panel.
            Control compensation = this.app.Invoke(() => this.app.Find("flowLayoutPanel").Controls[0].Controls[0]);
            this.app.Set(this.app.Invoke(() => compensation.Controls.OfType<TextBox>().First()), "21");
            this.app.Click(this.app.Invoke(() => compensation.Controls.OfType<CustomSmallButton>().First()));
            // Ticks the check box in the first real-time row.
            this.app.Set(this.app.Invoke(() => this.app.Find<CustomListBox>("realTimeListBox").Items[0].SubItems.OfType<CheckBox>().First()), true);
            // Sets the cell at row 2, column 6 to the comment of the HIGH range of parameter One.
            this.app.Set((Control)this.app.Cell("realTimeListBox", 2, 6), SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").ParameterConfigurationList[Parameter.One].RangeConfigurationList[Range.HIGH].Comment);
            Assert.True(this.app.WaitFor(() => this.app.Messages.Count(x => x == Translate.Main_ActionSuccessfull) == 2));
            // A Modbus write of multiple registers (function 0x10) to address 1, starting at the
            // MovingAverage register split into high and low bytes, one register, two bytes, value
            // 0x000A; the 10 set above gives 00-0A.
            Assert.Contains(string.Format("01-10-{0:X2}-{1:X2}-00-01-02-00-0A", MemoryMapping.MovingAverage >> 8, MemoryMapping.MovingAverage & 0xFF), this.app.BusLog);
            this.app.FilePath = file;
            this.app.Click("logButton");
            // Waits up to 20000 ms until the CSV holds at least five lines.
            Assert.True(this.app.WaitFor(() => File.Exists(file) && File.ReadAllLines(file).Length >= 5, 20000));
            this.app.Click("logButton");
            string[] lines = File.ReadAllLines(file);
            // The first line names both scanned sensors by serial number.
            Assert.Contains("CTZ00001", lines[0]);
            Assert.Contains("ODO00001", lines[0]);
            Assert.Contains(";12.3;", lines[3]);
            // A fractional default applies unchanged where the decimal separator is a comma too.
            Assert.Equal(1013.25f, this.app.Invoke(() =>
            {
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    using (RealTimeView view = new RealTimeView())
                    {
                        float value = 0f;
                        view.SetCompensationRequested += (x, y) => value = y.Value;
                        view.AddCompensation(3, "Pressure", 1013.25f, "hPa");
                        // The button sits three levels below the flow panel: panel, its first
                        // child, that child's first child, then the first small button inside.
                        Control button = view.Controls.Find("flowLayoutPanel", true)[0].Controls[0].Controls[0].Controls.OfType<CustomSmallButton>().First();
                        // Control.OnClick is protected, so it is called by reflection to raise
                        // Click on a view that is never shown.
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
                        return value;
                    }
                }
                finally
                {
                    // Restored in finally so later work on the UI thread keeps the culture it had
                    // even if the view throws.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void CalibrationIsStoredAfterValidationOnly()
        {
            this.OpenMain();
            // Unchecks the check box in column 0 of the second sensor row before calibrating.
            this.app.Set((Control)this.app.Cell("sensorListBox", 1, 0), false);
            this.app.Click("calibrateButton");
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationButton")));
            // Picks the last parameter offered by checking its radio button.
            this.app.Invoke(() => this.app.Find("parameterFlowLayoutPanel").Controls.Cast<RadioButton>().Last().Checked = true);
            // The first pass rejects the calibration and the second validates it, so the site name
            // must appear only after the second pass.
            foreach (bool validate in new[] { false, true })
            {
                this.app.Invoke(() => this.app.Find<ComboBox>("siteSelectionValue").SelectedIndex = 1);
                this.app.Set("siteNameValue", "River");
                this.app.Set("operatorNameValue", "Ann");
                this.app.Click("calibrationButton");
                Assert.True(this.app.WaitFor(() => this.Visible("nextButton")));
                this.app.Click("nextButton");
                Assert.True(this.app.WaitFor(() => this.Visible("validateCalibrationButton")));
                // The calibration yields exactly one result row to validate or reject.
                Assert.Single(this.app.Rows("logResultsListBox"));
                this.app.Click(validate ? "validateCalibrationButton" : "rejectCalibrationButton");
                Assert.True(this.app.WaitFor(() => this.Visible("calibrationButton")));
                this.app.Invoke(() => this.app.Find("parameterFlowLayoutPanel").Controls.Cast<RadioButton>().Last().Checked = true);
                // The site list's second item is read back after returning to the start screen; it
                // contains River only when validated.
                string site = this.app.Invoke(() => this.app.Find<ComboBox>("siteSelectionValue").Items[1].ToString());
                Assert.Equal(validate, site.Contains("River"));
            }
            // A parameter offering a single range: that range is the one chosen.
            Assert.Equal(Range.LOW, this.app.Invoke(() =>
            {
                using (ParameterSelectionView view = new ParameterSelectionView())
                {
                    view.AddRange(Range.LOW, "Low");
                    // With LOW as the only range added, SelectedRange must report it without any
                    // user choice.
                    return view.SelectedRange;
                }
            }));
            Assert.Empty(this.app.Errors);
        }

        /// <summary>The parameter screen of one sensor's parameter (its name's string id).</summary>
        private void OpenParameter(string serialNumber, string parameter)
        {
            this.OpenMain();
            this.ClickCell("sensorListBox", serialNumber, 5);
            Assert.True(this.app.WaitFor(() => this.Visible("parameterListBox")));
            // Translate.GetString turns the string id into the text shown in the parameter row,
            // which is what ClickCell matches.
            this.ClickCell("parameterListBox", Translate.GetString(parameter), 5);
            Assert.True(this.app.WaitFor(() => this.Visible("calibrationLogListBox")));
        }

        /// <summary>Built-in module, the stand-in's port, Connect, Scan: the main screen with its rows.</summary>
        private void OpenMain()
        {
            this.app.Connect(Translate.UI_ApplicationName);
            this.app.Click("scanButton");
            // Scanning gets up to 60000 ms to list both sensors.
            Assert.True(this.app.WaitFor(() => this.app.Rows("sensorListBox").Count == 2, 60000));
        }

        private bool Visible(string name)
        {
            // Find returns null when the control is not on the current screen, which counts as not
            // visible.
            Control control = this.app.Find(name);
            return control != null && control.Visible;
        }

        /// <summary>Clicks the control in a list row: the first row holding that text, at that column.</summary>
        private void ClickCell(string list, string text, int column)
        {
            // Control cells are matched by their Text and other cells by Convert.ToString; First
            // throws when no row matches, and the click goes to the cell at the given column, not
            // the matching one.
            Control cell = this.app.Invoke(() => (Control)this.app.Find<CustomListBox>(list).Items.First(x => x.SubItems.Any(y => (y is Control ? ((Control)y).Text : Convert.ToString(y)) == text)).SubItems[column]);
            this.app.Click(cell);
        }
    }
}
