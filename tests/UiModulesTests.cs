/*
 * Tests the bootload, translation and R&D modules, each chosen from the window's module selection,
 * using files written to a temporary folder unique to the test instance. Each test builds its own
 * AppHarness, sets FilePath or typed paths, clicks the module's buttons and then checks files,
 * user messages and the bus log. Back must return to the module selection, and no errors may be
 * recorded.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// Jobs 20 to 22, the plug-in modules, chosen from the module selection of the window as
    /// Program.Main joins the program (AppHarness).
    /// </summary>
    public class UiModulesTests : IDisposable
    {
        /// <summary>
        /// Appended to a leading number and serial to form one sensor line for AppHarness; both
        /// sensors in the bootload test share this tail.
        /// </summary>
        private const string Ctz = "; CTZ/Salinity/Temp RALVAVIK; 1.05; 20.5 12.3 8.1 0 0; degC mS/cm psu - -";

        /// <summary>
        /// The Guid keeps each test instance's folder separate; Dispose deletes it with its
        /// contents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ralvavik-uimodules-" + Guid.NewGuid());

        private AppHarness app;

        public UiModulesTests()
        {
            Directory.CreateDirectory(this.folder);
        }

        public void Dispose()
        {
            // app is created inside each test, so it can still be null if construction failed.
            if (this.app != null)
                this.app.Dispose();
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void Job20BootloadSendsTheFirmwareToEverySensorAtOnce()
        {
            // Two sensors that differ only in their leading number and serial.
            this.app = new AppHarness("uimodules", "1; CTZ00001" + Ctz, "3; CTZ00003" + Ctz);
            this.app.Connect(Translate.Bootload_BootloadModuleName);
            // Description CTZ/Salinity/Temp RALVAVIK, firmware 6.01; boot lines up to 1A00.
            this.app.FilePath = this.Write("firmware.a43",
                ":10100000000102030405060708090A0B0C0D0E0F68\n:1010100043545A2F53616C696E6974792F54656D0E\n" +
                ":10102000702052414C564156494B20202020202010\n:1010300001060001000000000000000000000000A8\n" +
                ":10110000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFEF\n:101A0000AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA36\n:00000001FF\n");
            this.app.Click("browseBootloadFile");
            this.app.Click("bootloadButton");

            // Exactly one message, the success, with no intermediate error.
            Assert.Equal(new[] { Translate.Main_ActionSuccessfull }, this.app.Messages);
            // Keeps only bus log lines that begin with two hex digits and a dash, which are frame
            // dumps.
            string[] frames = this.app.BusLog.Split('\n').Where(x => Regex.IsMatch(x, "^[0-9A-F]{2}-")).ToArray();
            Assert.NotEmpty(frames);
            // Address 0 is the Modbus broadcast address, so every frame reaches both sensors at
            // once rather than one by one.
            Assert.All(frames, x => Assert.StartsWith("00-", x));
            this.app.Click("backButton");
            Assert.NotNull(this.app.Find("flowLayoutPanel"));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job21TranslationResourceFileToCsvAndBackAndTheMissingEntries()
        {
            this.app = new AppHarness("uimodules");
            // The entries mix a format placeholder, embedded quotes and surrounding spaces with an
            // accented letter, so the CSV round trip must preserve quoting and whitespace.
            string source = this.Write("Resources.xml", Language("en-GB", "English", "Main_A", "Time remaining {0}:{1}", "Main_B", "Say \"yes\", then go", "Main_C", " é "));
            this.app.Click(Translate.Translation_TranslationModuleName);

            this.app.FilePath = source;
            this.app.Click("browseResourceFile");
            // Only a file name is typed; the CSV lands in the temp folder, as read back below.
            this.app.Set("excelOutputFileName", "Translate.csv");
            this.app.Click("createExcelFileButton");
            // The view's four browse buttons share one dialog, which the harness answers only once: the other paths are typed.
            this.app.Set("resourceOutputFileName", "Italian.xml");
            this.app.Set("languageNameTextBox", "Français");
            this.app.Set("languageCodeTextBox", "fr-CA");
            // A CSV line with one field fails; the good CSV gives its entries, next to it under the name typed.
            this.app.Set("excelFileTextBox", this.Write("Broken.csv", "\"Main_A\"\n"));
            this.app.Click("createResourceFileButton");
            this.app.Set("excelFileTextBox", Path.Combine(this.folder, "Translate.csv"));
            this.app.Click("createResourceFileButton");

            // Entries compares Id=text pairs in order, so the resource rebuilt from the CSV must
            // match the source exactly.
            Assert.Equal(Entries(source), Entries(Path.Combine(this.folder, "Italian.xml")));
            Assert.Equal("fr-CA", XDocument.Load(Path.Combine(this.folder, "Italian.xml")).Root.Attribute("Id").Value);
            // The language folder is left to the user: the program still lists its languages at the next start.
            Assert.DoesNotContain("fr-CA", Ralvavik.Resources.Language.GetAvailableLangages().Keys);

            this.app.Set("completePathTextBox", this.Write("Partial.xml", Language("fr-CA", "Français", "Main_B", "Dites \"oui\"")));
            this.app.Set("referencePathTextBox", source);
            this.app.Set("completionOutputFileName", "Missing.csv");
            this.app.Click("generateCompletionExcelFile");

            // The partial file holds only Main_B, so the completion CSV lists the two reference
            // entries it lacks, each field quoted.
            Assert.Equal(new[] { "\"Main_A\",\"Time remaining {0}:{1}\"", "\"Main_C\",\" é \"" }, File.ReadAllLines(Path.Combine(this.folder, "Missing.csv")));
            // Messages are in order: the CSV creation, the broken CSV's index exception message,
            // the rebuilt resource, then the completion CSV.
            Assert.Equal(new[] { Translate.Main_GenerateCsvFileActionSuccessful, "Index was outside the bounds of the array.", Translate.Main_GenerateResourceFileActionSuccessful, Translate.Main_GenerateCsvFileActionSuccessful }, this.app.Messages);
            this.app.Click("backButton");
            Assert.NotNull(this.app.Find("flowLayoutPanel"));
            Assert.Empty(this.app.Errors);
        }

        [Fact]
        public void Job22TheRDScreenShowsAndBackReturnsToTheModuleSelection()
        {
            this.app = new AppHarness("uimodules");
            this.app.Click(Translate.RD_RDModuleName);
            Assert.Equal(Translate.RD_RDModuleName, this.app.Invoke(() => this.app.Find("RDView").Controls["titleLabel"].Text));
            this.app.Click("backButton");
            Assert.Null(this.app.Find("RDView"));
            Assert.NotNull(this.app.Find("flowLayoutPanel"));
            Assert.Empty(this.app.Errors);
        }

        private string Write(string name, string content)
        {
            string path = Path.Combine(this.folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        private static string Language(string id, string name, params string[] entries)
        {
            // Pairs the params as id, text: six strings give three String elements, and an odd
            // trailing id is dropped by the integer division.
            return new XDocument(new XElement("Language", new XAttribute("Id", id), new XAttribute("Name", name),
                Enumerable.Range(0, entries.Length / 2).Select(i => new XElement("String", new XAttribute("Id", entries[2 * i]), entries[2 * i + 1])))).ToString();
        }

        private static string[] Entries(string path)
        {
            // One Id=text string per child element of the root, in document order.
            return XDocument.Load(path).Root.Elements().Select(x => x.Attribute("Id").Value + "=" + x.Value).ToArray();
        }
    }
}
