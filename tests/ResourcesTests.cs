using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Ralvavik.Resources;
using Xunit;

namespace Ralvavik.Tests
{
    /// <summary>
    /// The shipped language file (bin/Languages/en-GB/Resources.xml) as Translate reads it.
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
        public void AnUnknownKeyGivesAnEmptyText()
        {
            Assert.Equal(string.Empty, Translate.GetString("No_Such_Key"));
        }
    }
}
