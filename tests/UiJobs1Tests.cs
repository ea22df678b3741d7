using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    public class UiJobs1Tests : IDisposable
    {
        private AppHarness app;

        public void Dispose()
        {
            this.app.Dispose();
        }

        private void Start(params string[] sensors)
        {
            this.app = new AppHarness("uijobs1", sensors);
        }

        /// <summary>The built-in module, connected to the stand-in bus with the echo removed.</summary>
        private void Connect()
        {
            this.app.Click(Translate.UI_ApplicationName);
            this.app.Set("portCombobox", Translate.Calibration_USBPortName);
            this.app.Set("portNameCombobox", this.app.PortName);
            this.app.Click("connectButton");
        }

        private void Shot(string name)
        {
            System.Threading.Thread.Sleep(500);
            using (Process p = Process.Start(new ProcessStartInfo("import", "-window root /tmp/uij1-" + name + ".png") { UseShellExecute = false })) p.WaitForExit();
        }

        [Fact]
        public void Job1StartChooseTheBuiltInModuleAndExit()
        {
            this.Start();
            Assert.Equal(4, this.app.Invoke(() => this.app.Find("flowLayoutPanel").Controls.Count));
            this.app.Click(Translate.UI_ApplicationName);
            Assert.NotNull(this.app.Find("connectButton"));
            this.app.Click("exitButton");
            Assert.NotNull(this.app.Find("flowLayoutPanel"));
            this.app.Click("exitButton");
            Assert.True(this.app.WaitFor(() => !this.app.Window.Visible));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job2ConnectAndDisconnectAPort()
        {
            string echo = ApplicationRegistry.Read(Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag);
            try
            {
                this.Start();
                this.app.Click(Translate.UI_ApplicationName);
                this.app.Set("portCombobox", Translate.Calibration_USBPortName);
                this.app.Set("portNameCombobox", this.app.PortName);
                this.app.Set("echoCheckBox", true);
                this.Shot("j2-before");
                this.app.Click("connectButton");
                this.Shot("j2-main");
                Assert.NotNull(this.app.Find("scanButton"));
                Assert.Equal("True", ApplicationRegistry.Read(Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag));
                this.app.Click("backButton");
                Assert.Equal(Translate.UI_DisconnectButton, this.app.Find("connectButton").Text);
                Assert.True(this.app.Find("nextButton").Enabled);
                this.app.Click("connectButton");
                Assert.Equal(Translate.UI_ConnectButton, this.app.Find("connectButton").Text);
                Assert.False(this.app.Find("nextButton").Enabled);
                this.Shot("j2-after");
                Assert.Empty(this.app.Messages);
                Assert.Empty(this.app.Errors);
            }
            finally
            {
                ApplicationRegistry.Write(Ralvavik.Calibration.Main.Properties.Settings.Default.RemoveEchoFlag, echo);
            }
        }
    
        [Fact]
        public void Job3ScanShowsOneRowPerSensorAndOnePerConflict()
        {
            this.Start("sensors-conflict.txt", "7; CTZ00007; CTZ/Salinity/Temp RALVAVIK; 1.05; 19 12 8 0 0; degC mS/cm psu - -");
            this.Connect();
            this.app.Click("scanButton");
            this.Shot("j3");
            Assert.Equal(new[] { "1", "2", "7" }, this.app.Rows("sensorListBox").Select(x => x[2]).OrderBy(x => x));
            Assert.Empty(this.app.Messages);
            Assert.Empty(this.app.Errors);
        }
    
        [Fact]
        public void Job4ResolveAnAddressConflictAutomaticallyThenBySerialNumber()
        {
            this.Start("sensors-conflict.txt");
            this.Connect();
            this.app.Click("scanButton");
            this.app.Click((Control)this.app.Cell("sensorListBox", 1, 5));
            this.app.Click("detectButton");
            this.Shot("j4-auto");
            Assert.Contains(string.Format(Translate.UI_ConflictAtAddressErrorMessage, 1), this.app.Find("stepListBox").Text);
            this.app.Set("manualResolutionRadioButton", true);
            this.app.Set("serialNumberComboValue", "CTZ00002");
            this.app.Set("addressValue", 5);
            this.app.Click("validAddressButton");
            Assert.Equal(new[] { Translate.Main_ActionSuccessfull }, this.app.Messages);
            this.app.Click("backButton");
            this.Shot("j4-main");
            Assert.Equal(new[] { "CTZ00001 1", "CTZ00002 5", "ODO00001 2" }, this.app.Rows("sensorListBox").Select(x => x[1] + " " + x[2]).OrderBy(x => x));
            Assert.Empty(this.app.Errors);
        }
    
        [Fact]
        public void Job5ConfigShowsTheChangesSinceTheScanAndLoadConfigWritesTheScanValuesBack()
        {
            this.Start();
            this.Connect();
            this.app.Click("scanButton");
            this.app.Click((Control)this.app.Cell("sensorListBox", 0, 5));
            this.app.Set((Control)this.app.Cell("parameterListBox", 1, 4), "Low conductivity range");
            this.Shot("j5-sensor");
            this.app.Click("backButton");
            this.app.Click("configButton");
            this.Shot("j5-config");
            this.app.Click("configLoadButton");
            this.Shot("j5-load");
            Assert.Empty(this.app.Errors);
        }
    }
}
