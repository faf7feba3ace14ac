using Arrti;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using USB;
using Xunit;
using ArrtiModules = Arrti.ArrtiDevice.ArrtiModules;
using Group = GGP.GGPDevice.Group_Key_Enum;

namespace RadioPRO.Tests
{
    /// <summary>
    /// The state reports UsbComm hands on at a plug or an unplug, all seen in one unplug, so the
    /// run connects as few times as it can.
    /// </summary>
    [Collection("USB")]
    public class PlugTests
    {
        private readonly HidDevices Hid;

        public PlugTests(HidDevices hid)
        {
            Hid = hid;
        }

        private static BackgroundWorker Worker(string name)
        {
            return (BackgroundWorker)typeof(UsbComm).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void UnplugClearsTheDevicesAndTheBootloaderIsNotQueried()
        {
            long from = HidDevices.OutLength(Hid.Main);
            BackgroundWorker receiver = Worker("ReceiveWorker");
            BackgroundWorker transmitter = Worker("TransmiterWorker");
            GGPDeviceTests.Watched ggp = new GGPDeviceTests.Watched();
            ArrtiDevice arrti = new ArrtiDevice();
            ggp.Deliver(Hid.Main, GGPDeviceTests.ModuleBlock(0x80));
            ggp.Deliver(Hid.Main, GGPDeviceTests.BlindSpotReply(1, 3, 0, 10));
            HidDevices.Send(Hid.Main, new byte[] { 0xAA, 0, 0, 0, 0, 1, 0x08 }, new byte[] { 0xAA, 0, 0, 0, 3, 1, 0x44 });
            HidDevices.WaitUntil(() => arrti.GetAvailableConfigs() != null && arrti.GetValues(ArrtiModules.HVAC) != null);
            // The start-up requests are out before the device goes.
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x00, 0x02, 0x21);
            HidDevices.WaitForReport(Hid.Main, from, 0xAA, 0, 0, 0, 0, 1, 1);

            Hid.Unplug(() =>
            {
                Assert.False(UsbComm.IsConnected());
                Assert.Equal(0, UsbComm.GetConnectedPid());
                Assert.True(Hid.Received.Last().SequenceEqual(new byte[] { 0, 0 }));
                // No change since, so nothing to report.
                Assert.False(HidDevices.CheckForConnection());

                Assert.Empty(ggp.Device.GetAvailableGroups());
                Assert.Empty(ggp.Device.GetSettings(Group.CAMERA_SETTINGS));
                Assert.Null(arrti.GetAvailableConfigs());
                Assert.Null(arrti.GetValues(ArrtiModules.HVAC));

                // The running report for pid_000c reaches both devices, and neither asks anything.
                string boot = Hid.AddDevice("c_boot", HidDevices.BootloaderPath, null);
                Assert.True(HidDevices.CheckForConnection());
                Assert.Equal(0x000C, UsbComm.GetConnectedPid());
                UsbComm.Send(new byte[] { 0x5A });
                HidDevices.WaitForReport(boot, 0, 0x5A);
                Assert.Single(HidDevices.Written(boot, 0));
                Directory.Delete(boot, true);
                Assert.True(HidDevices.CheckForConnection());

                // An exchange goes to a RevC device when it is the one connected.
                string revC = Hid.AddDevice("c_revc", @"\\?\hid#vid_1234&pid_0106#7&cc00cc&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}", null);
                Assert.True(HidDevices.CheckForConnection());
                Assert.Equal(0x0106, UsbComm.GetConnectedPid());
                Assert.Equal(1, UsbComm.SendReceive(0x11, new byte[] { 1, 2 }, 2, 0, null, 0));
                Assert.Contains(HidDevices.Written(revC, 0), r => HidDevices.IsReport(r, 0x11, 2, 1, 2));
                // Moved out, not deleted, and the disconnect not asserted: the devices' start-up
                // requests may still be writing to it, and a failed write disconnects it too.
                Directory.Move(revC, Hid.Root + ".revc");
                HidDevices.CheckForConnection();
            });
            Assert.True(UsbComm.IsConnected());
            // Each connect stops the workers of the one before.
            HidDevices.WaitUntil(() => !receiver.IsBusy && !transmitter.IsBusy);
            Assert.True(Worker("ReceiveWorker").IsBusy && Worker("TransmiterWorker").IsBusy);
        }
    }
}
