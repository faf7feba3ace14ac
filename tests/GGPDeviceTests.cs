using GGP;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Xunit;
using Group = GGP.GGPDevice.Group_Key_Enum;

namespace RadioPRO.Tests
{
    [Collection("USB")]
    public class GGPDeviceTests
    {
        private readonly HidDevices Hid;

        public GGPDeviceTests(HidDevices hid)
        {
            Hid = hid;
        }

        /// <summary>
        /// A ModuleBlock reply with the group bitmap in byte 6.
        /// </summary>
        internal static byte[] ModuleBlock(byte bitmap)
        {
            return new byte[] { 0xA0, 0x00, 0x01, 0x01, 0, 0, bitmap };
        }

        /// <summary>
        /// A reply for the blind spot camera setting (0x1000), readable and writable, with the
        /// current choice 7, the choices of status bits 8 and 15, and value, min and max.
        /// </summary>
        internal static byte[] BlindSpotReply(byte status, int value, int min, int max)
        {
            byte[] reply = new byte[26];
            new byte[] { 0xA0, 0x10, 0x00, status, 0xC0, 7, 0x00, 0x81 }.CopyTo(reply, 0);
            BitConverter.GetBytes(value).Reverse().ToArray().CopyTo(reply, 14);
            BitConverter.GetBytes(min).Reverse().ToArray().CopyTo(reply, 18);
            BitConverter.GetBytes(max).Reverse().ToArray().CopyTo(reply, 22);
            return reply;
        }

        /// <summary>
        /// A readable and writable reply for a setting with a choice bitmap: bytes 6 and 7, and
        /// byte 37 for the choices of status bit 255.
        /// </summary>
        internal static byte[] ChoicesReply(ushort command, byte bits0, byte bits1, byte bit255)
        {
            byte[] reply = new byte[38];
            new byte[] { 0xA0, (byte)(command >> 8), (byte)command, 1, 0xC0, 0, bits0, bits1 }.CopyTo(reply, 0);
            reply[37] = bit255;
            return reply;
        }

        /// <summary>
        /// A GGPDevice that counts its notifications. Packets are handed on one at a time: the
        /// notification comes after the device has handled the packet.
        /// </summary>
        internal class Watched
        {
            public readonly GGPDevice Device = new GGPDevice();
            private int Calls;

            public Watched()
            {
                Device.AddDelegate(() => Calls++);
            }

            public void Deliver(string folder, byte[] packet)
            {
                int before = Calls;
                HidDevices.Send(folder, packet);
                HidDevices.Pump(() => Calls > before, TimeSpan.FromSeconds(30));
                Assert.True(Calls > before, "no notification");
            }
        }

        [Fact]
        public void ConnectedAtConstructionSendsTheStartUpRequests()
        {
            long from = HidDevices.OutLength(Hid.Main);
            new GGPDevice();
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x00, 0x01, 0x01);
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x00, 0x02, 0x21);
        }

        [Fact]
        public void ModuleBlockSetsGroupsAndStartsTheReads()
        {
            Watched ggp = new Watched();
            long from = HidDevices.OutLength(Hid.Main);
            // Bits 1 and 7: Infotainment and Camera Settings, listed in table order.
            ggp.Deliver(Hid.Main, ModuleBlock(0x82));
            Assert.Equal(new[] { "Camera Settings", "Infotainment" }, ggp.Device.GetAvailableGroups().Select(g => g.name));
            Assert.Equal(new[] { Group.CAMERA_SETTINGS, Group.INFOTAINMENT }, ggp.Device.GetAvailableGroups().Select(g => g.groupkey).ToArray());
            // The first queued setting is the blind spot camera; its reply sends the next read.
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x10, 0x00, 0x01);
            ggp.Deliver(Hid.Main, BlindSpotReply(1, 0, 0, 0));
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x10, 0x01, 0x01);
        }

        [Fact]
        public void SettingReplyFillsTheSettingOnlyForItsStatuses()
        {
            Watched ggp = new Watched();
            int value = -10;
            foreach (byte status in new byte[] { 1, 2, 0x81 })
            {
                ggp.Deliver(Hid.Main, BlindSpotReply(status, value, -20, 100));
                Assert.Equal(value, ggp.Device.GetSettings(Group.CAMERA_SETTINGS).Single().value);
                value++;
            }
            GGPDevice.GGP_Setting setting = ggp.Device.GetSettings(Group.CAMERA_SETTINGS).Single();
            Assert.Equal(0x1000, setting.id);
            Assert.Equal(0, setting.key);
            Assert.True(setting.settable);
            Assert.Equal(7, setting.enumValue);
            Assert.Equal(-20, setting.minValue);
            Assert.Equal(100, setting.maxValue);
            Assert.Equal(new[] { "Double Tap Turn Signal", "Off" }, setting.enumValueList.Select(v => v.name));
            Assert.Equal(new[] { 7, 0 }, setting.enumValueList.Select(v => v.key));

            ggp.Deliver(Hid.Main, BlindSpotReply(0x05, 55, 0, 60));
            Assert.Equal(-8, ggp.Device.GetSettings(Group.CAMERA_SETTINGS).Single().value);
        }

        [Fact]
        public void EachSettingListsOnlyItsOwnChoices()
        {
            Watched ggp = new Watched();
            // Status bits 5, 3 and 1 in byte 6, 15 and 13 in byte 7: the distance and the
            // consumption units each have some of them.
            ggp.Deliver(Hid.Main, ChoicesReply(0x4008, 0x2A, 0xA0, 0));
            ggp.Deliver(Hid.Main, ChoicesReply(0x4009, 0x2A, 0xA0, 0));
            Dictionary<string, IEnumerable<string>> units = ggp.Device.GetSettings(Group.VEHICLE_SETTINGS).ToDictionary(s => s.name, s => s.enumValueList.Select(v => v.name));
            Assert.Equal(new[] { "Miles", "Kilometers" }, units["Distance Units"]);
            Assert.Equal(new[] { "US", "UK", "L/100km" }, units["Consuption Units"]);

            // Status bits 6, 5 and 4, and 255.
            ggp.Deliver(Hid.Main, ChoicesReply(0xA001, 0x70, 0, 0x80));
            ggp.Deliver(Hid.Main, ChoicesReply(0xA002, 0x70, 0, 0x80));
            Dictionary<string, IEnumerable<string>> controls = ggp.Device.GetSettings(Group.VEH_CONTROLS).ToDictionary(s => s.name, s => s.enumValueList.Select(v => v.name));
            Assert.Equal(new[] { "Sunshade to Off", "Sunshade to On", "Toggle Sunshade" }, controls["Rear Sunshade"]);
            Assert.Equal(new[] { "Off", "On", "Toggle Auto Start/Stop" }, controls["Auto Start/Stop"]);
        }

        [Fact]
        public void EepromInfoIsAcknowledged()
        {
            new GGPDevice();
            long from = HidDevices.OutLength(Hid.Main);
            HidDevices.Send(Hid.Main, new byte[] { 0xA0, 0x00, 0x02, 0x20, 0, 0, 10, 0x01, 0x02 });
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x00, 0x01, 0x21);
        }

        [Fact]
        public void SetSettingWritesTheChoiceAndValue()
        {
            GGPDevice ggp = new GGPDevice();
            long from = HidDevices.OutLength(Hid.Main);
            ggp.SetSetting(Group.CAMERA_SETTINGS, 0, 7, -10);
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x10, 0x00, 0x02, 7, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xF6);
            // A choice the setting doesn't have resends the last one accepted.
            ggp.SetSetting(Group.CAMERA_SETTINGS, 0, 99, 300);
            HidDevices.WaitForReport(Hid.Main, from, 0xA0, 0x10, 0x00, 0x02, 7, 0, 0, 0, 0, 0x00, 0x00, 0x01, 0x2C);
        }

        [Fact]
        public void ListenersAreCalledOnceAfterABurst()
        {
            GGPDevice ggp = new GGPDevice();
            int calls = 0;
            ggp.AddDelegate(() => calls++);
            byte[] unknown = new byte[] { 0xA0, 0x70, 0x00, 0x00 };
            Stopwatch watch = Stopwatch.StartNew();
            HidDevices.Send(Hid.Main, unknown, unknown, unknown);
            HidDevices.Pump(() => calls > 0, TimeSpan.FromSeconds(30));
            Assert.Equal(1, calls);
            Assert.True(watch.ElapsedMilliseconds >= 450, watch.ElapsedMilliseconds + " ms");

            // A packet with another id is dropped and starts no notification.
            HidDevices.Send(Hid.Main, new byte[] { 0x5A, 0x70, 0x00, 0x00 });
            HidDevices.Pump(() => false, TimeSpan.FromSeconds(1.5));
            Assert.Equal(1, calls);
        }
    }
}
