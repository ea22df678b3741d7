namespace Ralvavik.Common
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Application log: writes entries to the event log of the company under the product's source.
    /// </summary>
    public static class Log
    {
        private static string source;

        private static string logName;

        /// <summary>
        /// Sets the source and the log the entries are written to.
        /// </summary>
        /// <param name="name">The source name (product and version).</param>
        /// <param name="company">The log name (company).</param>
        public static void Initialize(string name, string company)
        {
            source = name;
            logName = company;
        }

        public static void Write(string message)
        {
            Write(message, Severity.Information, 0);
        }

        /// <summary>
        /// Writes an entry. A failure to log is ignored, since this is also called while handling
        /// an exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="severity">The severity, giving the entry type.</param>
        /// <param name="id">The event identifier.</param>
        public static void Write(string message, Severity severity, int id)
        {
            EventLogEntryType type = EventLogEntryType.Error;
            if (severity == Severity.Information)
            {
                type = EventLogEntryType.Information;
            }
            else if (severity == Severity.Warning || severity == Severity.Negligible)
            {
                type = EventLogEntryType.Warning;
            }

            try
            {
                using (EventLog eventLog = new EventLog(logName, ".", source))
                {
                    eventLog.WriteEntry(message, type, id);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
