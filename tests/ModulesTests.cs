using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Ralvavik.Calibration.Main;
using Ralvavik.Common;
using Ralvavik.Module.Bootload;
using Ralvavik.Module.Translation;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The plug-in modules: the translation operations as the screen asks for them, and the
    /// broadcast bootload on a stand-in bus of its own.
    /// </summary>
    public class ModulesTests : IClassFixture<MainTests.Bus>, IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ralvavik-modules-" + Guid.NewGuid());

        private readonly MainTests.Bus bus;

        public ModulesTests(MainTests.Bus bus)
        {
            this.bus = bus;
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
            Directory.CreateDirectory(this.folder);
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void ResourceFileToCsvAndBackGivesALanguageThatLoads()
        {
            string source = this.Write("Resources.xml", Language("en-GB", "English",
                "Main_A", "Time remaining {0}:{1}:{2}", "Main_B", "Say \"yes\", then go", "Main_C", " padded "));
            TranslationScreen view = new TranslationScreen();
            new TranslationPresenter(new TranslationModel(), view);
            string language = Path.Combine("Languages", "fr-FR");

            try
            {
                view.Raise(new FileEventArgs(source, "Translate.csv"));
                view.Raise(new LanguageFileEventArgs(Path.Combine(this.folder, "Translate.csv"), "Resources.xml", "Français", "fr-FR"));

                XElement created = XDocument.Load(Path.Combine(language, "Resources.xml")).Root;
                Assert.Equal(Entries(XDocument.Load(source).Root), Entries(created));
                Assert.Equal("Français", Ralvavik.Resources.Language.GetAvailableLangages()["fr-FR"]);
                Assert.Equal(new[] { Translate.Main_GenerateCsvFileActionSuccessful, Translate.Main_GenerateResourceFileActionSuccessful }, view.Messages);
            }
            finally
            {
                Directory.Delete(language, true);
            }
        }

        [Fact]
        public void CompletionListsTheReferenceEntriesTheFileLacks()
        {
            string reference = this.Write("Reference.xml", Language("en-GB", "English", "Main_A", "A", "Main_B", "B, b", "Main_C", "C"));
            string toComplete = this.Write("Resources.xml", Language("fr-FR", "Français", "Main_B", "Bé"));
            TranslationScreen view = new TranslationScreen();
            new TranslationPresenter(new TranslationModel(), view);

            view.Raise(new ReferenceFileEventArgs(toComplete, "Missing.csv", reference));

            Assert.Equal(new[] { "\"Main_A\",\"A\"", "\"Main_C\",\"C\"" }, File.ReadAllLines(Path.Combine(this.folder, "Missing.csv")));
        }

        [Fact]
        public void BootloadSendsTheFirmwareToEverySensorAtOnce()
        {
            // Bootloader shows its progress forms through the program's view factory, posting to
            // the screen thread as in the program; both are put back for the other tests.
            IViewFactory views = FactoryProvider.ViewFactory;
            SynchronizationContext context = SynchronizationContext.Current;
            FactoryProvider.ViewFactory = new ViewFactory();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string description = string.Concat("CTZ/Salinity/Temp RALVAVIK".PadRight(32).Select(x => ((int)x).ToString("X2")));
            string file = this.Write("firmware.a43",
                ":10000000000102030405060708090A0B0C0D0E0F78\n" +
                ":10001000" + description.Substring(0, 32) + "00\n" +
                ":10002000" + description.Substring(32) + "00\n" +
                ":10003000050101010000000000000000000000000000B4\n" +
                ":00000001FF\n");
            List<Common.ErrorEventArgs> errors = new List<Common.ErrorEventArgs>();

            try
            {
                using (BootloadModel model = new BootloadModel())
                {
                    model.ErrorOccurred += (x, e) => errors.Add(e);
                    model.SelectedPort = Port.USB;
                    model.SelectedPortName = this.bus.PortName;
                    model.Connect();

                    Assert.True(model.Bootload(file));
                }
                Assert.Empty(errors);
            }
            finally
            {
                FactoryProvider.ViewFactory = views;
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        private string Write(string name, string content)
        {
            string path = Path.Combine(this.folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        private static string Language(string id, string name, params string[] entries)
        {
            return new XDocument(new XElement("Language", new XAttribute("Id", id), new XAttribute("Name", name),
                Enumerable.Range(0, entries.Length / 2).Select(i => new XElement("String", new XAttribute("Id", entries[2 * i]), entries[2 * i + 1])))).ToString();
        }

        private static IEnumerable<string> Entries(XElement root)
        {
            return root.Elements().Select(x => x.Attribute("Id").Value + "=" + x.Value).ToList();
        }

        /// <summary>
        /// The screen as the presenter sees it: its requests are raised by hand, its messages kept.
        /// </summary>
        private class TranslationScreen : ITranslationView
        {
            public List<string> Messages = new List<string>();

            public event EventHandler<FileEventArgs> GenerateExcelFileRequested;
            public event EventHandler<ReferenceFileEventArgs> CompleteResourceFileRequested;
            public event EventHandler<LanguageFileEventArgs> GenerateResourceFileRequested;
            public event EventHandler CloseRequested;

            public void Raise(FileEventArgs e)
            {
                if (e is LanguageFileEventArgs)
                {
                    this.GenerateResourceFileRequested(this, (LanguageFileEventArgs)e);
                }
                else if (e is ReferenceFileEventArgs)
                {
                    this.CompleteResourceFileRequested(this, (ReferenceFileEventArgs)e);
                }
                else
                {
                    this.GenerateExcelFileRequested(this, e);
                }
            }

            public void DisplayMessage(string message)
            {
                this.Messages.Add(message);
            }

            public void LocalizeComponent()
            {
            }
        }
    }
}
