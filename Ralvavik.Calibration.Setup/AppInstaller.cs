/*
 * Registers a Windows event log source when the assembly is installed through the .NET installer
 * tooling, then launches a driver installer that sits next to the installed assembly. The static
 * properties read version and company data from the assembly's own attributes, which are read once
 * into static fields. The constructor builds the source name from Product and InformationalVersion
 * and the log name from Company, and queues an EventLogInstaller only when that source is not yet
 * registered. After installation, a handler starts the driver tool that matches the operating
 * system's bitness and does not wait for it.
 */
namespace Ralvavik.Calibration.Setup
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;

    /// <summary>
    /// RunInstaller(true) lets installer tooling such as AssemblyInstaller find and create this
    /// class when it reflects over the assembly.
    /// </summary>
    [RunInstaller(true)]
    public class AppInstaller : Installer
    {
        private IContainer components;
        private EventLogInstaller myEventLogInstaller;
        /// <summary>
        /// Run a background process 
        /// </summary>
        /// <param name="aFileName">FileName of the process</param>
        /// <param name="aArguments">Arguments to start the process</param>
        /// <returns>Exit Code of the process</returns>
        private static int RunProcess(string aFileName, string aArguments)
        {
            using (Process process = new Process())
            {
                // The domain is copied from the current process's start info, and the window is
                // hidden, so the child runs silently; the call blocks until it exits.
                process.StartInfo = new ProcessStartInfo
                {
                    FileName = aFileName, 
                    Arguments = aArguments, 
                    Domain = Process.GetCurrentProcess().StartInfo.Domain, 
                    CreateNoWindow = true, 
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                process.Start();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static Version Version
        {
            get
            {
                return CustomAssembly.GetName().Version;
            }
        }

        public static Version FileVersion
        {
            get
            {
                // If the assembly has no AssemblyFileVersionAttribute, FirstOrDefault yields null
                // and the Version constructor throws ArgumentNullException.
                return new Version(
                CustomAttributes
                    .Where(o => o is AssemblyFileVersionAttribute)
                    .Select(o => (o as AssemblyFileVersionAttribute).Version)
                    .FirstOrDefault());
            }
        }

        public static string InformationalVersion
        {
            get
            {
                // Like the other string properties below, this returns null when the attribute is
                // absent.
                return CustomAttributes
                    .Where(o => o is AssemblyInformationalVersionAttribute)
                    .Select(o => (o as AssemblyInformationalVersionAttribute).InformationalVersion)
                    .FirstOrDefault();
            }
        }

        public static string Company
        {
            get
            {
                return CustomAttributes
                    .Where(o => o is AssemblyCompanyAttribute)
                    .Select(o => (o as AssemblyCompanyAttribute).Company)
                    .FirstOrDefault();
            }
        }

        public static string Product
        {
            get
            {
                return CustomAttributes
                    .Where(o => o is AssemblyProductAttribute)
                    .Select(o => (o as AssemblyProductAttribute).Product)
                    .FirstOrDefault();
            }
        }

        public static string Copyright
        {
            get
            {
                return CustomAttributes
                    .Where(o => o is AssemblyCopyrightAttribute)
                    .Select(o => (o as AssemblyCopyrightAttribute).Copyright)
                    .FirstOrDefault();
            }
        }

        public static string Trademark
        {
            get
            {
                return CustomAttributes
                    .Where(o => o is AssemblyTrademarkAttribute)
                    .Select(o => (o as AssemblyTrademarkAttribute).Trademark)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// This must stay above CustomAttributes, because static initializers run in source order
        /// and CustomAttributes reads this field.
        /// </summary>
        private static readonly Assembly CustomAssembly = typeof(AppInstaller).Assembly;

        private static readonly object[] CustomAttributes = CustomAssembly.GetCustomAttributes(false);

        /// <summary>
        /// Constructor for the AppInstaller class
        /// </summary>
        public AppInstaller()
        {
            this.InitializeComponent();

            // The source is everything before the first hyphen, e.g. Product "Calib" and
            // InformationalVersion "1.2.0-beta" give "Calib.1.2.0-beta", then "Calib.1.2.0"; a
            // hyphen inside Product would cut the name earlier.
            string source = Enumerable.First(string.Format("{0}.{1}", Product, InformationalVersion).Split(new[] { '-' }));
            string log = Company;

            // A source can belong to only one log, so a source already registered on the local
            // machine (".") under another log is deleted; the next check then queues it again
            // under the Company log.
            if (EventLog.SourceExists(source) && EventLog.LogNameFromSourceName(source, ".") != log)
            {
                EventLog.DeleteEventSource(source);
            }

            // Create the Event Source if it does not exists
            if (!EventLog.SourceExists(source))
            {
                // The child installer registers the source during the Install phase, and base
                // Rollback and Uninstall let it undo that.
                this.myEventLogInstaller = new EventLogInstaller
                {
                    Log = log, 
                    Source = source
                };
                this.Installers.Add(this.myEventLogInstaller);
            }
            
            this.AfterInstall += this.AfterInstallEventHandler;
        }

        /// <summary>
        /// Event Handler issued after installation
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">Event Arguments</param>
        private void AfterInstallEventHandler(object sender, InstallEventArgs e)
        {
            // Run "NewDrivers\dpinstx86.exe" or "NewDrivers\dpinstx64.exe" in the same directory.
            string dpinstExe = string.Format(
                "{0}\\NewDrivers{1}",
                Path.GetDirectoryName((this.Parent as AssemblyInstaller).Path),
                Environment.Is64BitOperatingSystem ? "\\dpinstx64.exe" : "\\dpinstx86.exe");
            // The path comes from the parent AssemblyInstaller's file, e.g. C:\App\Setup.dll on a
            // 64-bit OS gives C:\App\NewDrivers\dpinstx64.exe; if Parent is not an
            // AssemblyInstaller, the cast yields null and reading Path throws.
            if (File.Exists(dpinstExe))
            {
                using (Process process = new Process())
                {
                    process.EnableRaisingEvents = false;
                    process.StartInfo.FileName = dpinstExe;
                    // The driver tool is started and left running; disposing the Process object
                    // only releases its handle and does not end the tool.
                    process.Start();
                }
            }

        }

        /// <summary>
        /// Commit the installation operation
        /// </summary>
        /// <param name="savedState">The saved state</param>
        public override void Commit(IDictionary savedState)
        {
            // The base class commits each child installer, including the event log installer when
            // one was added.
            base.Commit(savedState);
        }

        /// <summary>
        /// The equivalent of RollBack
        /// </summary>
        /// <param name="savedState">The saved state of the installation</param>
        public override void Rollback(IDictionary savedState)
        {
            // The base class rolls back each child installer, which removes a source this install
            // registered.
            base.Rollback(savedState);
        }

        /// <summary>
        /// Perform uninstall operation
        /// </summary>
        /// <param name="savedState">The saved state</param>
        public override void Uninstall(IDictionary savedState)
        {
            // The base class uninstalls the child installers added by the constructor of this
            // instance.
            base.Uninstall(savedState);
        }

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">if set to true object is dispossed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                // The field is cleared after disposal so that a second Dispose call does not
                // dispose it again.
                if (this.myEventLogInstaller != null)
                {
                    this.myEventLogInstaller.Dispose();
                    this.myEventLogInstaller = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the component
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
