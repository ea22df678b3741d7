namespace Ralvavik.Common
{
    using System.IO;

    /// <summary>
    /// Forwards the frames and errors of the communication to the registered command log.
    /// </summary>
    public static class CommandLog
    {
        private static ICommandLog commandLog;

        /// <summary>
        /// Registers the command log that receives the writes.
        /// </summary>
        /// <param name="log">The command log.</param>
        public static void Initialise(ICommandLog log)
        {
            commandLog = log;
        }

        /// <summary>
        /// Saves the lines of the log into a text file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="lines">The lines.</param>
        public static void Save(string fileName, string[] lines)
        {
            File.WriteAllLines(fileName, lines);
        }

        public static void WriteCommand(byte[] message)
        {
            if (commandLog != null)
            {
                commandLog.WriteCommand(message);
            }
        }

        public static void WriteResponse(byte[] response)
        {
            if (commandLog != null)
            {
                commandLog.WriteResponse(response);
            }
        }

        public static void WriteError(string error, Severity severity)
        {
            if (commandLog != null)
            {
                commandLog.WriteError(error, severity);
            }
        }
    }
}
