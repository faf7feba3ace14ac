using System.Collections.Generic;
using System.IO;
using System.Linq;
using USB;
using Xunit;

namespace RadioPRO.Tests
{
    [Collection("USB")]
    public class UsbTests
    {
        private readonly HidDevices Hid;

        public UsbTests(HidDevices hid)
        {
            Hid = hid;
        }

        [Fact]
        public void CheckForConnectionFindsTheDeviceAndTellsListeners()
        {
            // FirstConnect and FirstConnectReports were captured in the fixture's constructor, so
            // these checks hold whichever test runs first.
            Assert.True(Hid.FirstConnect);
            Assert.True(UsbComm.IsConnected());
            Assert.Equal(0x000A, UsbComm.GetConnectedPid());
            Assert.Contains(Hid.FirstConnectReports, r => r.SequenceEqual(new byte[] { 0, 1 }));
        }

        [Fact]
        public void ReportFromTheDeviceReachesListenersAsType1()
        {
            byte[] report = new byte[] { 0x5A, 0x01, 0x02, 0x03 };
            HidDevices.Send(Hid.Main, report);
            // A listener packet is 65 bytes: type 1, the four sent bytes, then 60 zeros, because
            // Send pads each report to 64 bytes.
            byte[] expected = new byte[] { 1 }.Concat(report).Concat(new byte[60]).ToArray();
            HidDevices.WaitUntil(() => Hid.Received.Any(r => r.SequenceEqual(expected)));
        }

        [Fact]
        public void SendWritesOneReportWithLeadingZero()
        {
            long from = HidDevices.OutLength(Hid.Main);
            UsbComm.Send(new byte[] { 0x5A, 0x10, 0x20 });
            HidDevices.WaitForReport(Hid.Main, from, 0x5A, 0x10, 0x20);
            // Taking from before the send counts only new output; a difference that is a multiple
            // of 65 shows each write is a whole report, a leading 0 plus 64 bytes.
            Assert.Equal(0, (HidDevices.OutLength(Hid.Main) - from) % 65);
        }

        [Fact]
        public void DevicesAreListedByIdAndOpenedBySerial()
        {
            string first = Hid.AddDevice("b_list1", @"\\?\hid#vid_1234&pid_00ff#7&11aa&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", "SER-1");
            string second = Hid.AddDevice("b_list2", @"\\?\hid#vid_1234&pid_00ff#7&22bb&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", "SER-2");
            try
            {
                List<int> indexes = new List<int>();
                List<string> uids = new List<string>();
                Assert.Equal(2, USBHID.getDeviceList(HidDevices.VID, "pid_00ff", indexes, uids));
                // Both pid_00ff devices are listed, numbered 1 and 2; the uids come from their
                // paths, not from the serial files.
                Assert.Equal(new[] { 1, 2 }, indexes);
                Assert.Equal(new[] { "11aa", "22bb" }, uids);

                USBHID hid = new USBHID(HidDevices.VID, "pid_00ff");
                List<string> serials = new List<string>();
                List<int> numbers = new List<int>();
                Assert.Equal(2, hid.detectNumberOfDevices(HidDevices.VID, "pid_00ff", serials, numbers));
                Assert.Equal(new[] { "SER-1", "SER-2" }, serials);

                // An unknown serial finds nothing, while SER-2 selects the second device, and
                // later writes go only to its folder.
                Assert.False(hid.detectDevice(HidDevices.VID, "pid_00ff", "SER-9"));
                Assert.True(hid.detectDevice(HidDevices.VID, "pid_00ff", "SER-2"));
                Assert.Equal(2, hid.deviceNumber);
                Assert.Equal("SER-2", hid.getSerialNumber());

                // 70 bytes go out as two reports, the second zero-padded.
                byte[] data = Enumerable.Range(1, 70).Select(i => (byte)i).ToArray();
                Assert.True(hid.writeData(data));
                List<byte[]> written = HidDevices.Written(second, 0);
                // 70 bytes split as 64 and 6, so the second report carries bytes 65 to 70 and then
                // 58 zeros.
                Assert.Equal(2, written.Count);
                Assert.True(HidDevices.IsReport(written[0], data.Take(64).ToArray()));
                Assert.True(HidDevices.IsReport(written[1], data.Skip(64).ToArray()));
                // No out file in the first folder shows the write reached the selected device
                // alone.
                Assert.False(File.Exists(Path.Combine(first, "out")));
            }
            finally
            {
                Directory.Delete(first, true);
                Directory.Delete(second, true);
            }
        }

        [Fact]
        public void SendReceiveChecksTheReplysCommandAndLength()
        {
            string folder = Hid.AddDevice("b_boot", @"\\?\hid#vid_1234&pid_00fe#7&33cc&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", null);
            try
            {
                USBHID hid = new USBHID(HidDevices.VID, "pid_00fe");
                Assert.True(hid.detectDevice());
                // Replies carry one byte before the command and the length.
                HidDevices.Send(folder, new byte[] { 0, 0x12, 4, 9, 8, 7, 6 }, new byte[] { 0, 0x13, 4, 9, 8, 7, 6 });

                byte[] received = new byte[4];
                // The request goes out as 0x11, length 2, then the data; the first queued reply
                // has command 0x12 and length 4, so its four bytes fill received and the call
                // returns 1.
                Assert.Equal(1, hid.sendRecieveHID(0x11, new byte[] { 1, 2 }, 2, 0x12, received, 4));
                Assert.Equal(new byte[] { 9, 8, 7, 6 }, received);
                Assert.True(HidDevices.IsReport(HidDevices.Written(folder, 0)[0], 0x11, 2, 1, 2));

                // The next queued reply carries 0x13 rather than the expected 0x12, so this call
                // returns -1.
                Assert.Equal(-1, hid.sendRecieveHID(0x11, new byte[] { 1, 2 }, 2, 0x12, new byte[4], 4));

                // More data than a packet holds is cut to the 62 bytes its length byte gives.
                byte[] data = Enumerable.Range(1, 70).Select(i => (byte)i).ToArray();
                Assert.Equal(1, hid.sendRecieveHID(0x11, data, 70, 0, null, 0));
                // Last() is this third request: 0x11, the length 62 and 62 data bytes fill all 64
                // bytes after the leading zero.
                Assert.True(HidDevices.IsReport(HidDevices.Written(folder, 0).Last(), new byte[] { 0x11, 62 }.Concat(data.Take(62)).ToArray()));
            }
            finally
            {
                // Deleting the folder keeps the pid_00fe device out of later listings and
                // connects.
                Directory.Delete(folder, true);
            }
        }
    }
}
