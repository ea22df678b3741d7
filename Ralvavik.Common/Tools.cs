namespace Ralvavik.Common
{
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Shared helpers.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Gets the folder of the application's assemblies.
        /// </summary>
        public static string AssemblyPath
        {
            get { return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        }

        /// <summary>
        /// Converts the bytes to hexadecimal text, 3 characters per byte ("0A ").
        /// </summary>
        public static string ConvertBytesToString(byte[] bytes)
        {
            return string.Concat(bytes.Select(x => x.ToString("X2") + " "));
        }

        /// <summary>
        /// Converts the bytes to their printable characters, '.' for the others.
        /// </summary>
        public static string GetBytesValueString(byte[] bytes)
        {
            return new string(bytes.Select(x => (x >= 0x20 && x < 0x7F) ? (char)x : '.').ToArray());
        }
    }
}
