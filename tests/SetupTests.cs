using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Ralvavik.Calibration.Main;
using Ralvavik.Calibration.Setup;
using Ralvavik.Common;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The installer (003) and the application log, on Mono's local event log: each test points
    /// MONO_EVENTLOG_TYPE at a new folder of its own, so no source is registered when it starts.
    /// Log's source and log are static: the tests that set them share the collection "Log".
    /// </summary>
    [Collection("Log")]
    public class SetupTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ralvavik-eventlog-" + Guid.NewGuid());

        private readonly string previous = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");

        public SetupTests()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + this.folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", this.previous);
            if (Directory.Exists(this.folder))
                Directory.Delete(this.folder, true);
        }

        /// <summary>
        /// The source and log that Program.Main passes to Log.Initialize, from the program's own
        /// attributes (Application.ProductVersion is the informational version).
        /// </summary>
        private static string[] ProgramSourceAndLog()
        {
            var main = typeof(ApplicationPresenter).Assembly;
            var version = main.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            var name = string.Format("{0}.{1}", main.GetCustomAttribute<AssemblyProductAttribute>().Product, version).Split('-').First();
            return new[] { name, main.GetCustomAttribute<AssemblyCompanyAttribute>().Company };
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, false)]
        [InlineData(true, true)]
        public void AppInstallerGivesTheEventLogInstallerThatLogNeeds(bool registered, bool underCompany)
        {
            var program = ProgramSourceAndLog();
            if (registered)
                EventLog.CreateEventSource(program[0], underCompany ? program[1] : "Application");

            using (var installer = new AppInstaller())
            {
                var expected = underCompany ? new string[0] : new[] { program[1] + "/" + program[0] };
                Assert.Equal(expected, installer.Installers.Cast<Installer>().Select(o => (o as EventLogInstaller).Log + "/" + (o as EventLogInstaller).Source));
                // A source under a wrong log is deleted, so that the installer creates it anew.
                Assert.Equal(underCompany, EventLog.SourceExists(program[0]));
            }
        }

        [Theory]
        [InlineData(Severity.Information, EventLogEntryType.Information)]
        [InlineData(Severity.Negligible, EventLogEntryType.Warning)]
        [InlineData(Severity.Critical, EventLogEntryType.Error)]
        public void LogWritesAnEntryWithTheSeveritysTypeAndTheEventId(Severity severity, EventLogEntryType type)
        {
            var program = ProgramSourceAndLog();
            var message = "Bootload failed " + this.folder;
            Log.Initialize(program[0], program[1]);
            Log.Write(message, severity, (int)eventID.Error_Action_Failed);

            var entry = new EventLog(program[1]).Entries.Cast<EventLogEntry>().Single(o => o.Message == message);
            Assert.Equal(program[0], entry.Source);
            Assert.Equal(type, entry.EntryType);
            Assert.Equal((long)eventID.Error_Action_Failed, entry.InstanceId);
        }
    }
}
