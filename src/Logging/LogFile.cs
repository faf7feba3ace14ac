using System.Windows;

namespace Logging
{
    class LogFile
    {
        /// <summary>
        /// Returns without writing anything, so callers cannot rely on a log file being produced.
        /// </summary>
        public static void WriteToLog(string logLine)
        {
        }
    }
}
