using Arrti;
using System.IO;
using System.Linq;
using USB;
using Xunit;
using ArrtiModules = Arrti.ArrtiDevice.ArrtiModules;
using Group = GGP.GGPDevice.Group_Key_Enum;

namespace RadioPRO.Tests
{
    /// <summary>
    /// The state reports UsbComm hands on at a plug or an unplug. Every connect leaves workers
    /// behind, so all of them are seen in one unplug.
    /// </summary>
    [Collection("USB")]
    public class PlugTests
    {
        private readonly HidDevices Hid;

        public PlugTests(HidDevices hid)
        {
            Hid = hid;
        }

        [Fact]
        public void UnplugClearsTheDevicesAndTheBootloaderIsNotQueried()
        {
            long from = HidDevices.OutLength(Hid.Main);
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
            });
            Assert.True(UsbComm.IsConnected());
        }
    }
}
