using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The shipped language file (bin/Languages/en-GB/Resources.xml) as Language and Translate read it.
    /// </summary>
    public class ResourcesTests
    {
        public ResourcesTests()
        {
            // As the program runs: from the application folder, with the culture Program sets.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(Translate).Assembly.Location);
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-GB");
        }

        [Fact]
        public void ShippedLanguageIsDiscovered()
        {
            Assert.Equal("English", Language.GetAvailableLangages()["en-GB"]);
        }

        [Fact]
        public void EveryKeyIsTranslatedAndFormatsWithItsArguments()
        {
            Assert.Equal("en-GB", Translate.CultureInfo.Name);
            foreach (PropertyInfo property in typeof(Translate).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), property.Name);
            }

            Assert.Equal("Sensor SN01", string.Format(Translate.UI_SensorDetailTitle, "SN01"));
            Assert.Contains("01:02:03", string.Format(Translate.Main_SendApplicationLinesMessage, "01", "02", "03"));
            Assert.Contains("7", string.Format(Translate.UI_SensorReaddressedMessage, "SN01 - pH", 7));
            Assert.Equal(string.Empty, Translate.GetString("No_Such_Key"));
        }
    }
}
