using System;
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
        private readonly AppHarness app = new AppHarness("uijobs1");

        public void Dispose()
        {
            this.app.Dispose();
        }

        private void Shot(string name)
        {
            System.Threading.Thread.Sleep(500);
            using (Process p = Process.Start(new ProcessStartInfo("import", "-window root /tmp/uij1-" + name + ".png") { UseShellExecute = false })) p.WaitForExit();
        }

        [Fact]
        public void Job1StartChooseTheBuiltInModuleAndExit()
        {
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
    }
}
