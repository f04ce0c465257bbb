// Stand-in of Sage's framework (Sage.Logging), which can't be had: a file log.
using System;
using System.IO;

namespace Sage.Logging
{
    public enum LogType
    {
        FILE
    }

    public enum LogSeverity
    {
        ERROR
    }

    public static class Log
    {
        /// <summary>Appends the entry to the file that the setting SAGE_LOG_FILE names.</summary>
        public static void CreateEntry(string message, LogType type, LogSeverity severity)
        {
            string path = Environment.GetEnvironmentVariable("SAGE_LOG_FILE") ?? Path.Combine(Path.GetTempPath(), "Sage.log");
            File.AppendAllText(path, string.Format("{0:s} {1} {2}{3}", DateTime.Now, severity, message, Environment.NewLine));
        }
    }
}
