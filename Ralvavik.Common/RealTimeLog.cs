namespace Ralvavik.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Records the real time measures into a CSV file: the header lines describe the columns, then
    /// one line per write holds the time and a value and a status per logged parameter.
    /// </summary>
    public static class RealTimeLog
    {
        private const string Separator = ";";

        private static StreamWriter writer;

        /// <summary>
        /// Creates the file and writes the header.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="columns">The columns, each described by its header lines (serial number, name, unit).</param>
        public static void Initialise(string fileName, List<string[]> columns)
        {
            writer = new StreamWriter(fileName, false);
            int lines = columns.Count == 0 ? 0 : columns.Max(x => x.Length);
            for (int i = 0; i < lines; i++)
            {
                string first = (i == lines - 1) ? "Time" : string.Empty;
                writer.WriteLine(first + Separator + string.Join(Separator, columns.Select(x => i < x.Length ? x[i] : string.Empty)));
            }
            writer.Flush();
        }

        /// <summary>
        /// Writes one line: the time, then the value and the status of each parameter.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="statuses">The statuses.</param>
        public static void Write(float[] values, byte[] statuses)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            for (int i = 0; i < values.Length; i++)
            {
                line += Separator + values[i].ToString(CultureInfo.InvariantCulture) + Separator + statuses[i].ToString(CultureInfo.InvariantCulture);
            }
            writer.WriteLine(line);
            writer.Flush();
        }

        /// <summary>
        /// Closes the file.
        /// </summary>
        public static void Finalise()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
            }
        }
    }
}
