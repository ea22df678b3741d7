/*
 * Starts the calibration application. It picks a culture from the registry and the available
 * languages, refuses to run beside another instance, and initialises logging. It then installs the
 * module, model and view factories, wires an application presenter, and runs the application view
 * as the main form. Any exception during startup or the message loop is shown in a message box and
 * logged. The application model, if created, is disposed on the way out.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ralvavik.Calibration.Main.Properties;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.Main
{
    internal static class Program
    {
        /// <summary>
        /// The mutex is created owned and named after the assembly. A second process opening the
        /// same name does not own it, so its zero-timeout wait below fails at once.
        /// </summary>
        private static readonly Mutex mutex = new Mutex(true, Assembly.GetExecutingAssembly().GetName().Name);

        [STAThread]
        private static void Main()
        {
            IApplicationModel applicationModel = null;
            IApplicationView applicationView = null;

            try
            {
                SetGlobalisation();
                if (!mutex.WaitOne(TimeSpan.Zero, true))
                    throw new ApplicationException(Translate.Main_AnotherInstanceIsRunning);

                // Everything from the first '-' on is dropped. For example, product "Cal" with
                // version "1.2.0-beta" yields "Cal.1.2.0".
                var name = string.Format("{0}.{1}", Application.ProductName, Application.ProductVersion).Split('-').First();
                var company = Application.CompanyName;
                Log.Initialize(name, company);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                FactoryProvider.ModuleFactory = new ModuleFactory();
                FactoryProvider.ModelFactory = new ModelFactory();
                FactoryProvider.ViewFactory = new ViewFactory();

                applicationModel = FactoryProvider.ModelFactory.CreateApplicationModel();
                applicationView = FactoryProvider.ViewFactory.CreateApplicationView();
                new ApplicationPresenter(applicationModel, applicationView);
                Application.Run(applicationView as Form);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.Write(e.Message, Severity.Error, 0);
            }
            finally
            {
                // Runs both when startup fails and when the form closes, so the model is disposed
                // whenever it was created.
                if (applicationModel != null)
                    applicationModel.Dispose();
            }
        }

        private static void SetGlobalisation()
        {
            var language = ApplicationRegistry.Read(Settings.Default.RegistryLanguage);
            var supportedLanguages = Ralvavik.Resources.Language.GetAvailableLangages();

            // A stored language is used only if it is supported; otherwise the first available
            // language is chosen.
            if (language != string.Empty)
            {
                if (supportedLanguages.Count == 0)
                    throw new Exception(Translate.Main_NoAvailableLangages);

                if (supportedLanguages.Count(x => x.Key == language) != 0)
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(language);
                else
                    Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(supportedLanguages.First().Key);
            }

            // This check also covers an empty registry value: if the current culture is not among
            // the supported keys, the first supported one is used. With no languages at all, First
            // throws and Main reports it.
            if (supportedLanguages.Count(x => x.Key == Thread.CurrentThread.CurrentCulture.Name) == 0)
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(supportedLanguages.First().Key);
            }
        }
    }
}
