/*
 * Checks that LogFile.WriteToLog adds each message as its own line of log.txt in the current
 * directory, using a fresh, empty temporary folder as that directory so the file holds only these
 * lines.
 */
using Logging;
using System;
using System.IO;
using Xunit;

namespace RadioPRO.Tests
{
    /// <summary>
    /// The USB collection keeps this test from running beside those tests while the process-wide
    /// current directory points elsewhere.
    /// </summary>
    [Collection("USB")]
    public class LogFileTests
    {
        [Fact]
        public void LinesAreAppendedInOrder()
        {
            string before = Environment.CurrentDirectory;
            string folder = Path.Combine(Path.GetTempPath(), "radiopro-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            try
            {
                LogFile.WriteToLog("first line");
                LogFile.WriteToLog("second line");
                Assert.Equal(new[] { "first line", "second line" }, File.ReadAllLines(Path.Combine(folder, "log.txt")));
            }
            finally
            {
                Environment.CurrentDirectory = before;
                Directory.Delete(folder, true);
            }
        }
    }
}
