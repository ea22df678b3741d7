using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ralvavik.Calibration.Main;
using Ralvavik.Calibration.UI;
using Ralvavik.Resources;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The program as Program.Main joins it (factories, ApplicationModel, ApplicationView,
    /// ApplicationPresenter, the window shown), on one UI thread shared by the whole test run,
    /// against a stand-in bus of its own (StandInBus). Message boxes are answered by a timer (OK, or Answer for Yes/No)
    /// and their texts kept in Messages; file dialogs get FilePath (Cancel when null).
    /// The test process needs LD_PRELOAD set as for the program.
    /// </summary>
    public class AppHarness : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private static SynchronizationContext ui;

        private static System.Globalization.CultureInfo culture;

        private readonly List<string> messages = new List<string>();

        private readonly List<Exception> errors = new List<Exception>();

        /// <param name="folder">A name of the test class's own, for the bus folder.</param>
        /// <param name="sensors">Sensors files (paths, or names in stubs/) and sensor lines.</param>
        public AppHarness(string folder, params string[] sensors)
        {
            this.Bus = new StandInBus(folder, sensors);
            this.Answer = DialogResult.Yes;
            Start();
            try
            {
                this.Build();
            }
            catch
            {
                this.Bus.Dispose();
                throw;
            }
        }

        /// <summary>Program.Main's steps, from SetGlobalisation (on the culture a new process has) to the window shown.</summary>
        private void Build()
        {
            this.Invoke(() =>
            {
                Application.ThreadException += this.OnThreadException;
                Thread.CurrentThread.CurrentCulture = culture;
                typeof(ApplicationModel).Assembly.GetType("Ralvavik.Calibration.Main.Program").GetMethod("SetGlobalisation", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                this.Culture = Thread.CurrentThread.CurrentCulture.Name;
                FactoryProvider.ModuleFactory = new ModuleFactory();
                FactoryProvider.ModelFactory = new ModelFactory();
                FactoryProvider.ViewFactory = new ViewFactory();
                IApplicationModel model = FactoryProvider.ModelFactory.CreateApplicationModel();
                this.Window = (Form)FactoryProvider.ViewFactory.CreateApplicationView();
                new ApplicationPresenter(model, (IApplicationView)this.Window);
                this.Window.Show();
                this.Timer = new System.Windows.Forms.Timer() { Interval = 100 };
                this.Timer.Tick += (x, y) => this.AnswerDialogs();
                this.Timer.Start();
            });
        }

        /// <summary>The program's folder (bin/), the working directory as the README starts it.</summary>
        public static string Bin
        {
            get { return Path.GetDirectoryName(typeof(ApplicationModel).Assembly.Location); }
        }

        public StandInBus Bus { get; private set; }

        public string PortName
        {
            get { return this.Bus.PortName; }
        }

        /// <summary>The bus log: each request and its reply.</summary>
        public string BusLog
        {
            get { return this.Bus.Log; }
        }

        public Form Window { get; private set; }

        /// <summary>The culture that Program's SetGlobalisation chose at the start.</summary>
        public string Culture { get; private set; }

        /// <summary>The answer to Yes/No message boxes (Yes or No).</summary>
        public DialogResult Answer { get; set; }

        /// <summary>The file name typed into the next file dialogs; null cancels them.</summary>
        public string FilePath { get; set; }

        private System.Windows.Forms.Timer Timer { get; set; }

        /// <summary>The texts of the message boxes answered so far.</summary>
        public List<string> Messages
        {
            get { lock (this.messages) return this.messages.ToList(); }
        }

        /// <summary>Chooses the module unless its connection screen is shown, then connects to the stand-in's USB port.</summary>
        public void Connect(string module)
        {
            if (this.Find("connectButton") == null)
                this.Click(module);
            this.Set("portCombobox", Translate.Calibration_USBPortName);
            this.Set("portNameCombobox", this.PortName);
            this.Click("connectButton");
        }

        public void Invoke(Action action)
        {
            this.Invoke<object>(() => { action(); return null; });
        }

        /// <summary>Runs on the UI thread and waits for it (modal forms opened meanwhile are pumped).</summary>
        public T Invoke<T>(Func<T> function)
        {
            T result = default(T);
            Exception error = null;
            ui.Send(x =>
            {
                try { result = function(); }
                catch (Exception e) { error = e; }
            }, null);
            if (error != null)
                throw new TargetInvocationException(error);
            return result;
        }

        /// <summary>The first control of that name on the open windows (topmost first), or null.</summary>
        public Control Find(string name)
        {
            return this.Invoke(() => Application.OpenForms.Cast<Form>().Reverse().Select(x => Find(x, name)).FirstOrDefault(x => x != null));
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)this.Find(name);
        }

        /// <summary>Clicks a visible, enabled control or menu item (name or text) as a user would, and waits for its handler.</summary>
        public void Click(string name)
        {
            ToolStripItem item = this.Invoke(() => this.Window.MainMenuStrip.Items.Cast<ToolStripItem>().SelectMany(Flatten).FirstOrDefault(x => x.Name == name || x.Text == name));
            if (item != null)
                this.Invoke(item.PerformClick);
            else
                this.Click(this.Find(name) ?? new Control(name));
        }

        public void Click(Control control)
        {
            this.Invoke(() =>
            {
                if (!control.Visible || !control.Enabled)
                    throw new InvalidOperationException(control.Name + " not found, not visible or not enabled");
                typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>Sets a check box, radio button, numeric box, combo box (item by its text) or text box.</summary>
        public void Set(string name, object value)
        {
            this.Set(this.Find(name) ?? new Control(name), value);
        }

        public void Set(Control control, object value)
        {
            string name = control.Name;
            this.Invoke(() =>
            {
                if (control is CheckBox)
                    ((CheckBox)control).Checked = (bool)value;
                else if (control is RadioButton)
                    ((RadioButton)control).Checked = (bool)value;
                else if (control is NumericUpDown)
                    ((NumericUpDown)control).Value = Convert.ToDecimal(value);
                else if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    // As a user opens the list, then picks.
                    typeof(ComboBox).GetMethod("OnDropDown", Any).Invoke(control, new object[] { EventArgs.Empty });
                    ComboBox combo = (ComboBox)control;
                    object item = combo.Items.Cast<object>().FirstOrDefault(x => combo.GetItemText(x) == value.ToString());
                    if (item == null)
                        throw new InvalidOperationException(value + " not in " + name + ": " + string.Join(", ", combo.Items.Cast<object>().Select(combo.GetItemText)));
                    combo.SelectedItem = item;
                }
                else
                    control.Text = Convert.ToString(value);
            });
        }

        /// <summary>The rows of a CustomListBox: each sub-item as text (a control gives its Text, a list view its items joined by '|').</summary>
        public List<string[]> Rows(string name)
        {
            CustomListBox list = this.Find<CustomListBox>(name);
            return this.Invoke(() => list.Items.Select(x => x.SubItems.Select(y => y is ListView ? string.Join("|", ((ListView)y).Items.Cast<ListViewItem>().Select(z => z.Text)) : y is Control ? ((Control)y).Text : Convert.ToString(y)).ToArray()).ToList());
        }

        /// <summary>A cell of a CustomListBox row: a string or the control shown there.</summary>
        public object Cell(string name, int row, int column)
        {
            CustomListBox list = this.Find<CustomListBox>(name);
            return this.Invoke(() => list.Items[row].SubItems[column]);
        }

        /// <summary>Polls the condition on the UI thread until it holds or the timeout passes.</summary>
        public bool WaitFor(Func<bool> condition, int timeout = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!this.Invoke(condition))
            {
                if (watch.ElapsedMilliseconds > timeout)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        /// <summary>Waits for a message box whose text contains the given text.</summary>
        public bool WaitForMessage(string text, int timeout = 15000)
        {
            return this.WaitFor(() => this.Messages.Any(x => x.Contains(text)), timeout);
        }

        /// <summary>Exceptions that reached the UI thread's message loop.</summary>
        public List<Exception> Errors
        {
            get { lock (this.errors) return this.errors.ToList(); }
        }

        public void Dispose()
        {
            try
            {
                this.Invoke(() =>
                {
                    this.Timer.Dispose();
                    Application.ThreadException -= this.OnThreadException;
                    // Closing the window disposes the model (ApplicationPresenter); the command window goes too.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Close();
                    }
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                });
            }
            finally
            {
                this.Bus.Dispose();
            }
        }

        private static void Start()
        {
            if (ui != null)
                return;
            Environment.CurrentDirectory = Bin;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                ui = SynchronizationContext.Current;
                culture = Thread.CurrentThread.CurrentCulture;
                ready.Set();
                Application.Run();
            }) { IsBackground = true, Name = "UI" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        private static Control Find(Control parent, string name)
        {
            if (parent.Name == name || (parent is ButtonBase && parent.Text == name))
                return parent;
            return parent.Controls.Cast<Control>().Select(x => Find(x, name)).FirstOrDefault(x => x != null);
        }

        private static IEnumerable<ToolStripItem> Flatten(ToolStripItem item)
        {
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            return new[] { item }.Concat(menu == null ? Enumerable.Empty<ToolStripItem>() : menu.DropDownItems.Cast<ToolStripItem>().SelectMany(Flatten));
        }

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.DialogResult == DialogResult.None).ToList())
            {
                if (form is CustomMessageBox)
                {
                    lock (this.messages)
                        this.messages.Add(Find(form, "descriptionLabel").Text);
                    form.DialogResult = Find(form, "yesButton").Visible ? this.Answer : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    FileDialog dialog = form.GetType().GetField("owner", Any).GetValue(form) as FileDialog;
                    if (dialog == null)
                        continue;
                    if (this.FilePath == null)
                    {
                        typeof(FileDialog).GetMethod("OnClickCancelButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        continue;
                    }
                    ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = this.FilePath;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
            }
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            lock (this.errors)
                this.errors.Add(e.Exception);
        }

    }

    /// <summary>
    /// The stand-in bus (stubs/start-bus.sh) on the first free /dev/ttyUSB20.. (the connection
    /// screen lists only /dev/ttyUSB*), its pids and log in a folder of the caller's own.
    /// </summary>
    public class StandInBus : IDisposable
    {
        private readonly string folder;

        /// <param name="folder">A name of the test class's own.</param>
        /// <param name="sensors">Sensors files (paths, or names in stubs/) and sensor lines; none: stubs/sensors.txt.</param>
        public StandInBus(string folder, params string[] sensors)
        {
            // The process id keeps test runs started at the same time apart.
            this.folder = Path.Combine(Path.GetTempPath(), "ralvavik-" + folder + "-" + Process.GetCurrentProcess().Id);
            int port = 20;
            while (File.Exists("/dev/ttyUSB" + port))
                port++;
            this.PortName = "/dev/ttyUSB" + port;
            this.Plug(sensors.Length == 0 ? new[] { "sensors.txt" } : sensors);
        }

        /// <summary>Starts the simulator with these sensors; on the line already up, it alone restarts (sensors plugged in or out).</summary>
        public void Plug(params string[] sensors)
        {
            string stubs = Path.Combine(Path.GetDirectoryName(AppHarness.Bin), "stubs");
            this.Run(sensors.Select(x => File.Exists(Path.Combine(stubs, x)) ? Path.Combine(stubs, x) : x).ToArray());
        }

        public string PortName { get; private set; }

        /// <summary>Each request and its reply.</summary>
        public string Log
        {
            get { return File.ReadAllText(Path.Combine(this.folder, "sensorbus.log")); }
        }

        public void Dispose()
        {
            this.Run("stop");
        }

        private void Run(params string[] arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "\"" + Path.Combine(Path.GetDirectoryName(AppHarness.Bin), "stubs", "start-bus.sh") + "\" " + string.Join(" ", arguments.Select(x => "\"" + x + "\""))) { UseShellExecute = false };
            start.EnvironmentVariables["BUS_PORT"] = this.PortName;
            start.EnvironmentVariables["BUS_DIR"] = this.folder;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
            }
        }
    }
}
