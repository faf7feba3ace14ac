using System;
using System.IO;
using System.Windows;

namespace Logging
{
    class LogFile
    {
        /// <summary>
        /// Appends the line and a line break to log.txt in the working directory, creating the
        /// file when it is missing.
        /// </summary>
        public static void WriteToLog(string logLine)
        {
            File.AppendAllText("log.txt", logLine + Environment.NewLine);
        }
    }
}
