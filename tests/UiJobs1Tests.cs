/*
 * Drives the whole program's window through AppHarness, with a fresh harness for each test that
 * Start builds from the bus contents it is given. Each job is checked by what the controls, the
 * harness's Messages list and its Errors list show afterwards. Tests that change a setting in
 * ApplicationRegistry (the echo flag, the language) read the old value first and write it back in
 * a finally block, so later tests and runs see it unchanged. Dispose closes only the harness made
 * by the last Start, so Job19 disposes its first harness itself before starting a second.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;
using Ralvavik.Sensors;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Jobs 1 to 5, 18 and 19 through the window, as Program.Main joins the program, against a
    /// stand-in bus of each test's own (AppHarness).
    /// </summary>
    public class UiJobs1Tests : IDisposable
    {
        /// <summary>
        /// The registry key of the echo setting, taken from the program's own settings so that the
        /// tests read and write the key the program uses.
        /// </summary>
        private static readonly string EchoKey = Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag;

        /// <summary>
        /// Null until Start runs. Start replaces it without disposing the previous harness.
        /// </summary>
        private AppHarness app;

        public void Dispose()
        {
            if (this.app != null)
                this.app.Dispose();
        }

        /// <summary>
        /// Each test gets a new harness named "uijobs1" with its own bus contents. Job3 passes both
        /// a file name and a sensor line that adds a CTZ at address 7.
        /// </summary>
        private void Start(params string[] sensors)
        {
            this.app = new AppHarness("uijobs1", sensors);
        }

        private void Connect()
        {
            // Connects through the module named by Translate.UI_ApplicationName, the same button
            // Job1 clicks on the start panel.
            this.app.Connect(Translate.UI_ApplicationName);
        }

        [Fact]
        public void Job1StartChooseTheBuiltInModuleAndExit()
        {
            this.Start();
            // The start panel is read on the UI thread through Invoke, and it must hold exactly
            // four controls.
            Assert.Equal(4, this.app.Invoke(() => this.app.Find("flowLayoutPanel").Controls.Count));
            this.app.Click(Translate.UI_ApplicationName);
            Assert.NotNull(this.app.Find("connectButton"));
            // The first exit leaves the module for the start panel, and the second closes the
            // window.
            this.app.Click("exitButton");
            Assert.NotNull(this.app.Find("flowLayoutPanel"));
            this.app.Click("exitButton");
            Assert.True(this.app.WaitFor(() => !this.app.Window.Visible));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job2ConnectAndDisconnectAPort()
        {
            // The stored value is kept so the finally block can restore it, as an empty string
            // when none was stored.
            string echo = ApplicationRegistry.Read(EchoKey);
            try
            {
                // Starting from false shows that the checkbox takes the stored value before the
                // test ticks it.
                ApplicationRegistry.Write(EchoKey, false.ToString());
                this.Start();
                this.app.Click(Translate.UI_ApplicationName);
                Assert.False(this.app.Find<CheckBox>("echoCheckBox").Checked);
                this.app.Set("echoCheckBox", true);
                this.Connect();
                Assert.NotNull(this.app.Find("scanButton"));
                // Connecting writes the checkbox state back as "True".
                Assert.Equal(true.ToString(), ApplicationRegistry.Read(EchoKey));

                // Going back leaves the port open, so the button reads Disconnect and next stays
                // enabled until the port is closed.
                this.app.Click("backButton");
                Assert.Equal(Translate.UI_DisconnectButton, this.app.Find("connectButton").Text);
                Assert.True(this.app.Find("nextButton").Enabled);
                this.app.Click("connectButton");
                Assert.Equal(Translate.UI_ConnectButton, this.app.Find("connectButton").Text);
                Assert.False(this.app.Find("nextButton").Enabled);
                Assert.Empty(this.app.Messages);
                Assert.Empty(this.app.Errors);
            }
            finally
            {
                ApplicationRegistry.Write(EchoKey, echo ?? string.Empty);
            }
        }

        [Fact]
        public void Job3ScanShowsOneRowPerSensorAndOnePerConflict()
        {
            // The conflict file puts two sensors at 1 and one at 2, and the extra line adds one at
            // 7. That gives three rows: one for the conflict at 1, one for 2 and one for 7.
            this.Start("sensors-conflict.txt", "7; CTZ00007; CTZ/Salinity/Temp RALVAVIK; 1.05; 19 12 8 0 0; degC mS/cm psu - -");
            this.Connect();
            this.app.Click("scanButton");
            // Column 2 holds the address. Sorting these single-digit strings gives numeric order.
            Assert.Equal(new[] { "1", "2", "7" }, this.app.Rows("sensorListBox").Select(x => x[2]).OrderBy(x => x));
            Assert.Empty(this.app.Messages);
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job4ConflictsAreResolvedAutomaticallyAsSensorsArePluggedInAndBySerialNumber()
        {
            this.Start("sensors-conflict.txt");
            this.Connect();
            this.app.Click("scanButton");
            // Clicks the control in column 5 of the second row, which leads to the screen holding
            // the detect, manual resolution and address controls used below.
            this.app.Click((Control)this.app.Cell("sensorListBox", 1, 5));
            // One CTZ plugged in, Detect; then the second at the same address, Detect: the first moves to the first free address.
            this.app.Bus.Plug("sensors.txt");
            this.app.Click("detectButton");
            Assert.Contains(string.Format(Translate.UI_SensorDetectedAtAddressMessage, 1) + " : CTZ00001", this.app.Find("stepListBox").Text);
            this.app.Bus.Plug("sensors-conflict.txt");
            this.app.Click("detectButton");
            string steps = this.app.Find("stepListBox").Text;
            Assert.Contains(string.Format(Translate.UI_ConflictAtAddressErrorMessage, 1), steps);
            // Address 1 is now held by the new CTZ00002 and 2 by ODO00001, so CTZ00001 goes to 3.
            Assert.Contains(string.Format(Translate.UI_SensorReaddressedMessage, "CTZ00001 - " + SensorLibrary.LoadSensorConfiguration("CTZ/Salinity/Temp RALVAVIK").Description, 3), steps);
            Assert.Contains(string.Format(Translate.UI_SensorDetectedAtAddressMessage, 1) + " : CTZ00002", steps);
            Assert.DoesNotContain(Translate.Main_ConflictResolutionFailed, steps);

            // In manual mode each change picks a serial, types an address and validates it. Each
            // change must add one success message.
            this.app.Set("manualResolutionRadioButton", true);
            foreach (string change in new[] { "CTZ00002 5", "ODO00001 6" })
            {
                this.app.Set("serialNumberComboValue", change.Split(' ')[0]);
                this.app.Invoke(() => this.app.Find("addressValue").Text = change.Split(' ')[1]);
                this.app.Click("validAddressButton");
            }
            Assert.Equal(new[] { Translate.Main_ActionSuccessfull, Translate.Main_ActionSuccessfull }, this.app.Messages);
            this.app.Click("backButton");
            // Column 1 is the serial and column 2 the address, so the end state is 3, 5 and 6.
            Assert.Equal(new[] { "CTZ00001 3", "CTZ00002 5", "ODO00001 6" }, this.app.Rows("sensorListBox").Select(x => x[1] + " " + x[2]).OrderBy(x => x));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job5ConfigShowsTheChangesSinceTheScanAndLoadConfigWritesTheScanValuesBack()
        {
            this.Start();
            this.Connect();
            this.app.Click("scanButton");
            // Opens the first row's detail and sets the range in column 4 of the second parameter
            // row, so that the config screen has a change to show.
            this.app.Click((Control)this.app.Cell("sensorListBox", 0, 5));
            this.app.Set((Control)this.app.Cell("parameterListBox", 1, 4), "Low conductivity range");
            this.app.Click("backButton");
            this.app.Click("configButton");
            List<string[]> rows = this.app.Rows("sensorListBox");
            // Only rows with a serial in column 1 are compared, and column 4 is their flag. Column
            // 3 joins the parameter, its value at the scan and its current value with "|".
            Assert.Equal(new[] { "CTZ00001 " + Translate.UI_flagModified, "ODO00001 " + Translate.UI_flagScanned }, rows.Where(x => x[1] != "").Select(x => x[1] + " " + x[4]));
            Assert.Contains("Specific conductivity|Auto|Low conductivity range", rows.Select(x => x[3]));
            // Loading writes the scan values back, so the row returns to Auto|Auto and the flag
            // returns to scanned.
            this.app.Click("configLoadButton");
            rows = this.app.Rows("sensorListBox");
            Assert.Equal(Translate.UI_flagScanned, rows.Single(x => x[1] == "CTZ00001")[4]);
            Assert.Contains("Specific conductivity|Auto|Auto", rows.Select(x => x[3]));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job18TheCommandLogWindowShowsEveryFrameAndSavesThemToAFile()
        {
            this.Start();
            this.Connect();
            this.app.Click("commandLogsMenuItem");
            this.app.Click("scanButton");
            // The path is set before the save click, and the file is deleted once it has been
            // read.
            this.app.FilePath = Path.Combine(Path.GetTempPath(), "uijobs1-commands-" + Guid.NewGuid() + ".txt");
            // Frames reach the window while the scan runs, so the test waits for this reply before
            // saving.
            Assert.True(this.app.WaitFor(() => this.app.Find("richTextBox").Text.Contains("R: 02 11 ")));
            this.app.Click("saveLogButton");
            string[] lines = File.ReadAllLines(this.app.FilePath);
            File.Delete(this.app.FilePath);
            Assert.Contains(lines, x => x.Contains("C: 01 11 C0 2C"));
            Assert.Contains(lines, x => x.Contains("R: 01 11 20 43 54 5A"));
            // The file must match the box's lines one for one.
            Assert.Equal(this.app.Invoke(() => ((RichTextBox)this.app.Find("richTextBox")).Lines), lines);
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job19TheLanguageChosenIsSavedAndUsedAtTheNextStartAndTheVersionIsShown()
        {
            // A second language: the shipped file under another id, moved in whole.
            string folder = Path.Combine(AppHarness.Bin, "Languages", "de-DE");
            // Only the Id and Name attributes are changed, so "Deutsch" carries the same texts as
            // en-GB. That is why the checks below can still compare against Translate's texts.
            string draft = Path.Combine(AppHarness.Bin, "uijobs1-" + Guid.NewGuid());
            Directory.CreateDirectory(draft);
            File.WriteAllText(Path.Combine(draft, "Resources.xml"), File.ReadAllText(Path.Combine(AppHarness.Bin, "Languages", "en-GB", "Resources.xml")).Replace("Id=\"en-GB\" Name=\"English\"", "Id=\"de-DE\" Name=\"Deutsch\""));
            Directory.Move(draft, folder);
            string key = Ralvavik.Calibration.Main.Properties.Settings.Default.RegistryLanguage;
            // Kept so the finally block can restore it.
            string language = ApplicationRegistry.Read(key);
            try
            {
                this.Start();
                // Choosing a language stores it at once but asks for a restart, so the running
                // window keeps its culture.
                this.app.Click("Deutsch");
                Assert.Equal(new[] { Translate.UI_RestartToApplyChanges }, this.app.Messages);
                Assert.Equal("de-DE", ApplicationRegistry.Read(key));
                this.app.Click("aboutMenuItem");
                Assert.Contains(Translate.UI_SoftwareVersionLabel + " : " + typeof(ApplicationModel).Assembly.GetName().Version, this.app.Messages.Last());
                // Disposed here because Start does not dispose the harness it replaces.
                this.app.Dispose();

                this.Start();
                // The second start reads the language saved by the first.
                Assert.Equal("de-DE", this.app.Culture);
                Assert.Empty(this.app.Errors);
            }
            finally
            {
                // Removing the folder and restoring the key returns later starts to the previous
                // language.
                Directory.Delete(folder, true);
                ApplicationRegistry.Write(key, language ?? string.Empty);
            }
        }
    }
}
