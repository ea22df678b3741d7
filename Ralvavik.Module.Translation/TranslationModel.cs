using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.VisualBasic.FileIO;

using Ralvavik.Common;

namespace Ralvavik.Module.Translation
{
    /// <summary>
    /// Turns language resource files into CSV files for the translators and back. A CSV line holds
    /// one entry: its id, then its text, each quoted.
    /// </summary>
    internal class TranslationModel
    {
        /// <summary>
        /// The language files are laid out as the resources library reads them:
        /// Languages/&lt;code&gt;/Resources.xml, whose root Language element carries the code and
        /// the name, and one element per text, with the text's Id.
        /// </summary>
        private const string LanguageElement = "Language";
        private const string StringElement = "String";
        private const string Id = "Id";
        private const string Name = "Name";
        private const string Separator = ",";
        private const string Quote = "\"";

        #region Events
        public event EventHandler CloseRequested;
        public event EventHandler<Common.ErrorEventArgs> ErrorOccurred;
        #endregion Events

        /// <summary>
        /// The CSV file is written next to the resource file.
        /// </summary>
        public bool GenerateCsvFile(string resourceFilePath, string outputFileName)
        {
            return this.Execute(() =>
                WriteCsvFile(Path.Combine(Path.GetDirectoryName(resourceFilePath), outputFileName), ReadResourceFile(resourceFilePath)));
        }

        /// <summary>
        /// The resource file is written next to the CSV file; the user puts it under
        /// Languages/&lt;code&gt;/Resources.xml for the language to be offered at the next start.
        /// </summary>
        public bool GenerateResourceFile(string csvFilePath, string outputFileName, string languageName, string languageCode)
        {
            return this.Execute(() =>
                new XDocument(
                    new XElement(LanguageElement,
                        new XAttribute(Id, languageCode),
                        new XAttribute(Name, languageName),
                        ReadCsvFile(csvFilePath).Select(x => new XElement(StringElement, new XAttribute(Id, x.Key), x.Value))))
                    .Save(Path.Combine(Path.GetDirectoryName(csvFilePath), outputFileName)));
        }

        /// <summary>
        /// Writes, next to the file to complete, the reference entries whose id that file lacks.
        /// </summary>
        public bool CompleteResourceFile(string filePath, string outputFileName, string referenceFilePath)
        {
            return this.Execute(() =>
            {
                List<string> ids = ReadResourceFile(filePath).Select(x => x.Key).ToList();
                WriteCsvFile(Path.Combine(Path.GetDirectoryName(filePath), outputFileName), ReadResourceFile(referenceFilePath).Where(x => !ids.Contains(x.Key)));
            });
        }

        public void Close()
        {
            if (CloseRequested != null)
            {
                CloseRequested(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A file that cannot be read or written is reported as an error and gives false.
        /// </summary>
        private bool Execute(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                if (ErrorOccurred != null)
                {
                    ErrorOccurred(this, new Common.ErrorEventArgs(e.Message, Severity.Error, (int)eventID.Error_Action_Failed));
                }
                return false;
            }
        }

        /// <summary>
        /// Every element below the root that has an Id is an entry, as the resources library finds
        /// them.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> ReadResourceFile(string filePath)
        {
            return XDocument.Load(filePath).Root.Descendants()
                .Where(x => x.Attribute(Id) != null)
                .Select(x => new KeyValuePair<string, string>(x.Attribute(Id).Value, x.Value))
                .ToList();
        }

        private static IEnumerable<KeyValuePair<string, string>> ReadCsvFile(string filePath)
        {
            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();

            using (TextFieldParser parser = new TextFieldParser(filePath))
            {
                parser.SetDelimiters(Separator);
                parser.HasFieldsEnclosedInQuotes = true;
                // Spaces at either end of a text belong to it.
                parser.TrimWhiteSpace = false;
                while (!parser.EndOfData)
                {
                    string[] fields = parser.ReadFields();
                    entries.Add(new KeyValuePair<string, string>(fields[0], fields[1]));
                }
            }

            return entries;
        }

        /// <summary>
        /// UTF-8 with its byte order mark, so a spreadsheet opens accented texts as they are.
        /// </summary>
        private static void WriteCsvFile(string filePath, IEnumerable<KeyValuePair<string, string>> entries)
        {
            File.WriteAllLines(filePath, entries.Select(x => ToCsvField(x.Key) + Separator + ToCsvField(x.Value)), Encoding.UTF8);
        }

        private static string ToCsvField(string value)
        {
            return Quote + value.Replace(Quote, Quote + Quote) + Quote;
        }
    }
}
