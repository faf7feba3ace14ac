/*
 * Checks ArrtiDevice through the device folder Hid.Main: packets sent there reach ReceiveData, and
 * what SetValue writes is looked for from a recorded offset on.
 */
using Arrti;
using System;
using Xunit;
using ArrtiModules = Arrti.ArrtiDevice.ArrtiModules;

namespace RadioPRO.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time, so they never use the device folder
    /// together.
    /// </summary>
    [Collection("USB")]
    public class ArrtiDeviceTests
    {
        private readonly HidDevices Hid;

        public ArrtiDeviceTests(HidDevices hid)
        {
            Hid = hid;
        }

        [Fact]
        public void MasterControlReportGivesTheModulesAndTheirLabels()
        {
            ArrtiDevice arrti = new ArrtiDevice();
            int calls = 0;
            arrti.AddDelegate(() => calls++);
            Assert.Null(arrti.GetAvailableConfigs());
            // Bits 1, 2 and 5 of data byte 0.
            HidDevices.Send(Hid.Main, new byte[] { 0xAA, 0, 0, 0, 0, 1, 0x26 });
            // One packet gives one call through the 500 ms timer, and 0x26 is 0b00100110, which
            // gives modules 1, 2 and 5.
            HidDevices.Pump(() => calls > 0, TimeSpan.FromSeconds(30));
            Assert.Equal(1, calls);
            ArrtiModules[] modules = arrti.GetAvailableConfigs();
            Assert.Equal(new[] { ArrtiModules.InterfaceUserOptions, ArrtiModules.Infotainment, ArrtiModules.SWC }, modules);
            Assert.Equal(new[] { "Interface User Options", "Infotainment", "SWC" }, Array.ConvertAll(modules, m => arrti.ArrtiModulesDict[m]));
        }

        [Fact]
        public void ModuleReportGivesItsValues()
        {
            ArrtiDevice arrti = new ArrtiDevice();
            // Byte 4 is 2 (Infotainment), and byte 5 gives three data bytes.
            HidDevices.Send(Hid.Main, new byte[] { 0xAA, 0, 0, 0, 2, 3, 0x0A, 0x0B, 0x0C });
            // Values are stored as the packet is handled, without the timer, so this waits on them
            // and not on a notification.
            HidDevices.WaitUntil(() => arrti.GetValues(ArrtiModules.Infotainment) != null);
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, arrti.GetValues(ArrtiModules.Infotainment));
            Assert.Null(arrti.GetValues(ArrtiModules.HVAC));
        }

        [Fact]
        public void SetValueWritesThePacket()
        {
            // Taken before the constructor, so its own request is found too.
            long from = HidDevices.OutLength(Hid.Main);
            // Connected, so the constructor asks for the modules: SetValue(MasterControl, 1, null).
            ArrtiDevice arrti = new ArrtiDevice();
            HidDevices.WaitForReport(Hid.Main, from, 0xAA, 0, 0, 0, 0, 1, 1);
            arrti.SetValue(ArrtiModules.HVAC, 0x105, new byte[] { 7, 8 });
            // The count is 1 + 2 = 3, HVAC is module 3, and 0x105 goes out as its low byte 5.
            HidDevices.WaitForReport(Hid.Main, from, 0xAA, 0, 0, 0, 3, 3, 5, 7, 8);
        }
    }
}
