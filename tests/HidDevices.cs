using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using USB;
using Xunit;

namespace RadioPRO.Tests
{
    /// <summary>
    /// UsbComm is static and its last workers run until the process ends, so every test shares
    /// one connection to one device folder of the USB stand-in, and the tests run one at a time.
    /// </summary>
    [CollectionDefinition("USB")]
    public class UsbCollection : ICollectionFixture<HidDevices>
    {
    }

    public class HidDevices
    {
        public const string VID = "vid_1234";
        public const string MainPath = @"\\?\hid#vid_1234&pid_000a#7&1a2b3c&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        public const string BootloaderPath = @"\\?\hid#vid_1234&pid_000c#7&bb00bb&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        public readonly string Root;
        public readonly string Main;
        /// <summary>
        /// What the first CheckForConnection returned, and what its listeners got.
        /// </summary>
        public readonly bool FirstConnect;
        public readonly List<byte[]> FirstConnectReports;
        /// <summary>
        /// Every packet UsbComm handed its listeners, as type then data.
        /// </summary>
        public readonly ConcurrentQueue<byte[]> Received = new ConcurrentQueue<byte[]>();

        public HidDevices()
        {
            Root = Path.Combine(Path.GetTempPath(), "radiopro-hid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("RADIOPRO_HID", Root);
            UsbComm.AddDelegate((type, data) => Received.Enqueue(new[] { type }.Concat(data).ToArray()));
            Main = AddDevice("a_main", MainPath, "MAIN1");
            FirstConnect = UsbComm.CheckForConnection();
            FirstConnectReports = Received.ToList();
        }

        public string AddDevice(string name, string path, string serial)
        {
            string folder = Path.Combine(Root, name);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "path"), path + "\n");
            if (serial != null)
            {
                File.WriteAllText(Path.Combine(folder, "serial"), serial);
            }
            return folder;
        }

        /// <summary>
        /// Appends one 64-byte report per array, zero-padded, to what the device sends.
        /// </summary>
        public static void Send(string folder, params byte[][] reports)
        {
            using (FileStream input = new FileStream(Path.Combine(folder, "in"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                foreach (byte[] report in reports)
                {
                    byte[] padded = new byte[64];
                    Array.Copy(report, padded, report.Length);
                    input.Write(padded, 0, padded.Length);
                }
            }
        }

        public static long OutLength(string folder)
        {
            string output = Path.Combine(folder, "out");
            return File.Exists(output) ? new FileInfo(output).Length : 0;
        }

        /// <summary>
        /// The 65-byte reports written to the device from the offset on.
        /// </summary>
        public static List<byte[]> Written(string folder, long from)
        {
            MemoryStream all = new MemoryStream();
            if (File.Exists(Path.Combine(folder, "out")))
            {
                // Shared for writing: the stand-in appends while this reads.
                using (FileStream output = new FileStream(Path.Combine(folder, "out"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    output.CopyTo(all);
                }
            }
            byte[] bytes = all.ToArray();
            List<byte[]> reports = new List<byte[]>();
            for (long i = from; i + 65 <= bytes.Length; i += 65)
            {
                byte[] report = new byte[65];
                Array.Copy(bytes, i, report, 0, 65);
                reports.Add(report);
            }
            return reports;
        }

        /// <summary>
        /// True when a written report, after its leading 0, starts with these bytes and has only
        /// zeros after them.
        /// </summary>
        public static bool IsReport(byte[] report, params byte[] start)
        {
            return report[0] == 0 && report.Skip(1).SequenceEqual(start.Concat(new byte[64 - start.Length]));
        }

        public static void WaitForReport(string folder, long from, params byte[] start)
        {
            WaitUntil(() => Written(folder, from).Any(r => IsReport(r, start)));
        }

        public static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < Timeout)
            {
                Thread.Sleep(10);
            }
            Assert.True(condition(), "timed out");
        }

        /// <summary>
        /// Runs this thread's dispatcher, where the devices' timers tick, until the condition
        /// holds or the time is up.
        /// </summary>
        public static void Pump(Func<bool> condition, TimeSpan time)
        {
            Stopwatch watch = Stopwatch.StartNew();
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherTimer poll = new DispatcherTimer(TimeSpan.FromMilliseconds(10), DispatcherPriority.Background,
                (s, e) => frame.Continue = !condition() && watch.Elapsed < time, Dispatcher.CurrentDispatcher);
            poll.Start();
            Dispatcher.PushFrame(frame);
            poll.Stop();
        }

        /// <summary>
        /// UsbComm.CheckForConnection outside xunit's context: the workers a connect starts run
        /// until the next connect, and in that context they would count as the test's unfinished
        /// work.
        /// </summary>
        public static bool CheckForConnection()
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return UsbComm.CheckForConnection();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        /// <summary>
        /// Removes the device, lets UsbComm see it gone (listeners get type 0 with 0, the
        /// not-running report), then plugs it back in.
        /// </summary>
        public void Unplug(Action whileUnplugged)
        {
            // Moved out of the stand-in's folder, so it is no longer listed.
            string keep = Root + ".unplugged";
            Directory.Move(Main, keep);
            try
            {
                Assert.True(CheckForConnection());
                whileUnplugged();
            }
            finally
            {
                Directory.Move(keep, Main);
                CheckForConnection();
            }
        }
    }
}
