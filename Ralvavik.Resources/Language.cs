/*
 * Maps language ids to display names by opening the resources XML file in each subdirectory of the
 * configured language directory and reading the id and name attributes of its first language
 * element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Xml;
using Ralvavik.Resources.Properties;

namespace Ralvavik.Resources
{
    public static class Language
    {
        public static IDictionary<String, String> GetAvailableLangages()
        {
            IDictionary<String, String> availableLanguages = new Dictionary<String, String>();
            foreach (String directory in Directory.EnumerateDirectories(Settings.Default.LanguageDirectory))
            {
                // With a null resolver the reader does not fetch external resources that the file
                // refers to.
                using (XmlReader reader = new XmlTextReader(directory + Path.DirectorySeparatorChar + Settings.Default.ResourcesFileName) { XmlResolver = null })
                {
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element && reader.Name == Settings.Default.LanguageXmlElement)
                        {
                            String name = reader.GetAttribute(Settings.Default.Name);
                            String id = reader.GetAttribute(Settings.Default.Id);
                            // A duplicate id or a missing id attribute makes Add throw.
                            availableLanguages.Add(id, name);
                            // Only the first matching element in each file is used.
                            break;
                        }
                    }
                    reader.Close();
                }
            }
            return availableLanguages;
        }
    }
}
