/*
 * Tracks which setting groups and individual settings a module reports over the USB link, and lets
 * callers read and write those settings. Incoming packets arrive through ReceiveData, which the
 * constructor registers with UsbComm. A module-block reply marks groups available and queues a
 * read for every setting in them, and each later reply removes an entry and sends the next read,
 * so reads go out one at a time. Per-setting replies fill the shared StaticSettingsGroup and
 * StaticConfigs tables, which GetAvailableGroups and GetSettings copy out and SetSetting updates
 * before it sends a write packet. A 500 ms timer, restarted on every reply, runs the registered
 * update callbacks once replies stop arriving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using USB;

namespace GGP
{
    /// <summary>
    /// Each instance holds its own copies of both tables, because they are instance field
    /// initializers. The flags and values that the getters return are therefore only those filled
    /// in by this instance's own ReceiveData callback.
    /// </summary>
    public class GGPDevice
    {
        /// <summary>
        /// Only ReceiveData's default branch reads this, and it fills in setting data only while
        /// the value is 0. It is overwritten at the top of every type 0x01 packet from that
        /// packet's status byte. The EEPROM reply overwrites it again with the 16-bit value in
        /// bytes 7-8.
        /// </summary>
        private ushort GGPVersion;
        /// <summary>
        /// Multicast callback run from the timer tick. It stays null until AddDelegate is first
        /// called, which is why the tick handler checks for null before invoking it.
        /// </summary>
        private GGPUpdate UpdateDel;
        /// <summary>
        /// Debounce timer. ReceiveData restarts it on every type 0x01 packet and the tick handler
        /// stops it, so the callbacks run once, about 500 ms after the last packet of a burst,
        /// rather than once per packet.
        /// </summary>
        private DispatcherTimer UpdateTimer;

        /// <summary>
        /// Construction sets up the timer, sends the two start-up requests if a link is up, and
        /// then subscribes ReceiveData. Field initializers run before this body, so both tables are
        /// already populated when any reply can arrive.
        /// </summary>
        public GGPDevice()
        {
            // A DispatcherTimer raises Tick on the Dispatcher of the thread that creates it.
            // Constructing this object on a UI thread therefore makes the update callbacks run on
            // that thread.
            UpdateTimer = new DispatcherTimer();
            UpdateTimer.Interval = TimeSpan.FromMilliseconds(500);
            // The handler reads UpdateDel when the timer fires, so callbacks added through
            // AddDelegate after construction are still called.
            UpdateTimer.Tick += (s, ev) =>
            {
                // Stopping first makes each start of the timer one-shot. Without this the
                // callbacks would repeat every 500 ms until the next packet restarted the
                // countdown.
                UpdateTimer.Stop();
                if (UpdateDel != null)
                {
                    UpdateDel();
                }
            };

            // The two requests are sent here only when UsbComm.IsConnected() is true. Otherwise
            // the same pair is sent from ReceiveData when a type 0x00 packet reports a non-zero
            // first byte.
            if (UsbComm.IsConnected())
            {
                // Every outgoing packet uses one layout: byte 0 is 0xA0, bytes 1-2 hold a 16-bit
                // command high byte first, and byte 3 is the operation. This packet names command
                // 0x0001, the value ReceiveData matches as GGP_ModuleID__Master__ModuleBlock, with
                // operation 0x01, the same operation byte the queued reads use.
                byte[] cmd1 = new byte[4];
                cmd1[0] = 0xA0;//ID MSB
                cmd1[1] = 0x00;
                cmd1[2] = 0x01;
                cmd1[3] = 0x01;
                send(cmd1);

                // The same array is reused for the second request: command 0x0002, which
                // ReceiveData matches as GGP_ModuleID__Master__EEPROM, with operation byte 0x21.
                cmd1[0] = 0xA0;//ID MSB
                cmd1[1] = 0x00;
                cmd1[2] = 0x02;
                cmd1[3] = 0x21;
                send(cmd1);
            }

            // ReceiveData is registered even when no link was reported. Later type 0x00 packets
            // can then trigger the start-up requests, and type 0x01 replies can be parsed.
            UsbComm.AddDelegate(ReceiveData);
        }

        /// <summary>
        /// Parameterless callback signature. Subscribers receive no data and must call
        /// GetAvailableGroups or GetSettings to read the current state.
        /// </summary>
        public delegate void GGPUpdate();
        /// <summary>
        /// Combines the callback into the multicast delegate. No removal method is provided here,
        /// and adding the same method twice makes it run twice on each tick.
        /// </summary>
        public void AddDelegate(GGPUpdate del)
        {
            UpdateDel += del;
        }

        /// <summary>
        /// Custom structure that defines many aspects of observed control 
        /// </summary>
        private struct Static_Setting_Group
        {
            /// <summary>
            /// One setting inside a group. Command is the 16-bit id compared with each incoming
            /// command and written into outgoing packets. The remaining fields start zeroed or
            /// false and are filled by ReceiveData's default branch.
            /// </summary>
            public struct Group_Setting
            {
                /// <summary>
                /// Forwards to the ushort constructor. Every enum value lies between 0x0000 and
                /// 0xFFFF, so the cast keeps the number unchanged.
                /// </summary>
                public Group_Setting(GGP_Settings_Enum cmd, string name, Setting_Type type) : this((ushort)cmd, name, type)
                {

                }

                /// <summary>
                /// Both availability flags start false, so GetSettings keeps this setting hidden
                /// until a reply sets ReadAvail.
                /// </summary>
                public Group_Setting(ushort cmd, string name, Setting_Type type)
                {
                    Command = cmd;
                    SettingName = name;
                    SettingType = type;
                    EnumValue = 0;
                    Value = 0;
                    MinValue = 0;
                    MaxValue = 0;
                    ReadAvail = false;
                    WriteAvail = false;
                }

                /// <summary>
                /// Commands are matched by number. A table entry whose id never appears in a reply
                /// keeps ReadAvail false and is never returned by GetSettings.
                /// </summary>
                public ushort Command;
                public string SettingName;

                public Setting_Type SettingType;

                /// <summary>
                /// EnumValue comes from byte 5 of a setting reply and goes into byte 4 of a write
                /// packet. SetSetting changes it only to a value that equals some StaticConfigs
                /// SettingValue for the same command.
                /// </summary>
                public byte EnumValue;
                /// <summary>
                /// Value, MinValue and MaxValue are signed 32-bit big-endian fields taken from
                /// reply bytes 14-17, 18-21 and 22-25. SetSetting sends Value as it is given,
                /// without comparing it to MinValue or MaxValue.
                /// </summary>
                public int Value;
                public int MinValue;
                public int MaxValue;

                /// <summary>
                /// ReadAvail comes from bit 7 (0x80) of reply byte 4 and decides whether
                /// GetSettings returns the setting. WriteAvail comes from bit 6 (0x40) and becomes
                /// GGP_Setting.settable. A stop packet clears both.
                /// </summary>
                public bool ReadAvail;
                public bool WriteAvail;
            }

            /// <summary>
            /// params lets each table entry list its settings inline. The array order becomes the
            /// setting key used by GetSettings and SetSetting, so inserting or reordering entries
            /// changes the keys callers hold.
            /// </summary>
            public Static_Setting_Group(Group_Key_Enum key, byte bitNum, string name, params Group_Setting[] settings)
            {
                GroupKey = key;
                AvailBitNumber = bitNum;
                GroupName = name;
                GroupSettings = settings;
                Available = false;
            }

            /// <summary>
            /// Bit index into the availability bitmap that starts at byte 6 of the module-block
            /// reply. The byte is 6 + (bit &gt;&gt; 3) and the mask is 1 &lt;&lt; (bit % 8). Bit 15
            /// gives byte 7 with mask 0x80, and bit 7 gives byte 6 with mask 0x80.
            /// </summary>
            public byte AvailBitNumber;
            public string GroupName;
            /// <summary>
            /// Holds the array passed to the constructor. Its elements are structs, so ReceiveData
            /// writes flags through StaticSettingsGroup[g].GroupSettings[s] indexing, which changes
            /// the stored element. A local copy or a foreach variable would change only the copy.
            /// </summary>
            public Group_Setting[] GroupSettings;
            /// <summary>
            /// Set only by a module-block reply and cleared by a stop packet. GetAvailableGroups
            /// filters on this flag.
            /// </summary>
            public Boolean Available;
            /// <summary>
            /// Lookup key for GetSettings and SetSetting. It is independent of AvailBitNumber and
            /// of the array position: J1979 has key 8, tests bit 15 and sits at index 0.
            /// </summary>
            public Group_Key_Enum GroupKey;

        }

        /// <summary>
        /// One selectable option of a setting. Several entries share one Command, and ReceiveData
        /// updates every entry whose Command matches a setting reply, using the same bitmap layout
        /// as the group bits.
        /// </summary>
        private struct Static_Setting_Config
        {
            public ushort Command;
            /// <summary>
            /// StatusBitNumber decides StatusAvailable, which controls whether GetSettings lists
            /// this option. CmdBitNumber decides CmdAvailable and is tested in the same reply
            /// bitmap.
            /// </summary>
            public byte StatusBitNumber;
            public byte CmdBitNumber;

            /// <summary>
            /// SettingValue is the option's key. GetSettings reports it as GGP_Setting_Value.key,
            /// and SetSetting accepts an enumValue only if it equals one of these for the setting's
            /// command. For example, the Chime Volume entries carry 3, 2, 1, 0, 255 and 4, so an
            /// enumValue of 5 leaves EnumValue unchanged.
            /// </summary>
            public int SettingValue;

            /// <summary>
            /// Display text that GetSettings copies into GGP_Setting_Value.name and that
            /// ReceiveData prints when it parses a reply.
            /// </summary>
            public string StatusString;

            /// <summary>
            /// Both flags are rewritten from the bitmap on every setting reply for this command,
            /// and a stop packet clears them.
            /// </summary>
            public bool StatusAvailable;
            public bool CmdAvailable;

            public Static_Setting_Config(GGP_Settings_Enum cmd, byte statusbit, byte setBit, int settingval, string statusStr) : this((ushort)cmd, statusbit, setBit, settingval, statusStr)
            {

            }

            /// <summary>
            /// Both flags start false, so GetSettings lists no option for this command until a
            /// reply for it arrives.
            /// </summary>
            public Static_Setting_Config(ushort cmd, byte statusbit, byte setBit, int settingval, string statusStr)
            {
                Command = cmd;
                StatusBitNumber = statusbit;
                CmdBitNumber = setBit;
                SettingValue = settingval;
                StatusString = statusStr;

                StatusAvailable = false;
                CmdAvailable = false;
            }
        }

        /// <summary>
        /// Public summary of one available group. key is the array index in StaticSettingsGroup,
        /// not the Group_Key_Enum value, which is carried separately in groupkey. For the first
        /// table entry, key is 0 while groupkey is J1979 (8).
        /// </summary>
        public struct GGP_Available_Groups
        {
            public GGP_Available_Groups(int k, string n, Group_Key_Enum gkey)
            {
                groupkey = gkey;
                key = k;
                name = n;
            }

            public int key;
            public string name;
            public Group_Key_Enum groupkey;
        }

        /// <summary>
        /// Snapshot of one setting returned by GetSettings. It holds copies, so changing it affects
        /// neither the table nor the device. Writes go through SetSetting, using the group key and
        /// this setting's key.
        /// </summary>
        public struct GGP_Setting
        {
            public ushort id;
            public string name;
            /// <summary>
            /// Index of the setting within its group, which is the settingkey that SetSetting
            /// expects.
            /// </summary>
            public int key;

            public Setting_Type type;
            /// <summary>
            /// Copied from WriteAvail, which comes from bit 6 of reply byte 4.
            /// </summary>
            public bool settable;

            public byte enumValue;
            public int value;
            public int minValue;
            public int maxValue;

            /// <summary>
            /// A new list on each GetSettings call. It holds only the options whose StatusAvailable
            /// bit was set in the last reply, and it is empty for settings that have no
            /// StaticConfigs entries.
            /// </summary>
            public List<GGP_Setting_Value> enumValueList;
        }

        /// <summary>
        /// One entry of enumValueList. key is the SettingValue to pass as SetSetting's enumValue,
        /// and name is the option's StatusString.
        /// </summary>
        public struct GGP_Setting_Value
        {
            public string name;
            public int key;
        }

        /// <summary>
        /// Current status of receiving GGP Settings
        /// </summary>
        private enum LoadStatus_e
        {
            /// <summary>
            /// Load states move from NOT_STARTED to LOADING when a module-block reply arrives, and
            /// from LOADING to COMPLETE when InitialCommandList empties. From any state, a type
            /// 0x00 packet with a zero first byte returns them to NOT_STARTED.
            /// </summary>
            LOAD_STATUS_NOT_STARTED,
            LOAD_STATUS_LOADING,
            LOAD_STATUS_COMPLETE,
        }
        /// <summary>
        /// Guards the module-block reply. Only a NOT_STARTED state rebuilds InitialCommandList, so
        /// a repeated reply during a load does not restart the queue.
        /// </summary>
        private LoadStatus_e ModuleLoadStatus;
        /// <summary>
        /// Commands still to be read during the initial load, in table order. It is null until the
        /// first module-block reply. After that, ReceiveData removes one entry per reply and sends
        /// a read for the new head.
        /// </summary>
        private List<ushort> InitialCommandList;

        /// <summary>
        /// Callback registered with UsbComm. Type 0x00 packets report whether the module is
        /// running, type 0x01 packets are protocol replies, and all other types are ignored. Every
        /// branch indexes inData directly, so each packet must be long enough for the highest byte
        /// its branch reads.
        /// </summary>
        private void ReceiveData(byte type, byte[] inData)
        {
            if (type == 0x00)
            {
                // A non-zero first byte counts as running, and the two start-up requests are sent
                // again. A module that starts after this object was constructed is therefore still
                // queried.
                if (inData[0] > 0)
                {
                    // The requests are held back while the updater reports recovery mode or an
                    // update in progress. The reset branch below does not depend on these checks.
                    if (!RadioPRO.Pages.Updater.GetRecoveryMode() && !RadioPRO.Pages.Updater.staticUpdateInProgress())
                    {
                        byte[] cmd1 = new byte[4];
                        cmd1[0] = 0xA0;//ID MSB
                        cmd1[1] = 0x00;
                        cmd1[2] = 0x01;
                        cmd1[3] = 0x01;
                        send(cmd1);

                        cmd1[0] = 0xA0;//ID MSB
                        cmd1[1] = 0x00;
                        cmd1[2] = 0x02;
                        cmd1[3] = 0x21;
                        send(cmd1);
                    }
                }
                else
                {
                    //indicated module is no longer running, make sure all settings are reset
                    ModuleLoadStatus = LoadStatus_e.LOAD_STATUS_NOT_STARTED;
                    // Every group and setting flag is cleared, so GetAvailableGroups and
                    // GetSettings return empty lists until the next load. Stored values and
                    // InitialCommandList are left unchanged, and the next module-block reply
                    // replaces the list.
                    for (int gg = 0; gg < StaticSettingsGroup.Length; gg++)
                    {
                        StaticSettingsGroup[gg].Available = false;
                        for (int ggsetting = 0; ggsetting < StaticSettingsGroup[gg].GroupSettings.Length; ggsetting++)
                        {
                            StaticSettingsGroup[gg].GroupSettings[ggsetting].ReadAvail = false;
                            StaticSettingsGroup[gg].GroupSettings[ggsetting].WriteAvail = false;
                        }
                    }

                    // Option flags are cleared as well, so each setting's enumValueList stays
                    // empty until its next reply.
                    for (int gg = 0; gg < StaticConfigs.Length; gg++)
                    {
                        StaticConfigs[gg].StatusAvailable = false;
                        StaticConfigs[gg].CmdAvailable = false;
                    }
                }
            }
            else if (type == 0x01)
            {
                // Byte 0 must be 0xA0, the value placed in byte 0 of every outgoing packet. Other
                // packets are dropped before any state, the timer or the queue is touched. Bytes
                // 1-2 then form the command high byte first; for example, 0x10, 0x00 gives 0x1000,
                // GGP_ModuleID__Camera_Control__Blind_Spot_Camera.
                if (inData[0] != 0xA0)
                {
                    //wrong id
                    return;
                }
                //parse out command type
                ushort cmd = (ushort)((inData[1] << 8) + inData[2]);
                // Byte 3 is the status byte. A value of 0xFF makes the module-block and EEPROM
                // cases skip the packet, and it also feeds the queue check after the switch.
                byte cmd_status = inData[3];

                // This runs for every type 0x01 packet before the switch, so GGPVersion reflects
                // only this packet's status: 1, 2 or 0x81 give 0, and anything else gives 1. The
                // default branch reads the value just set, so setting data is parsed only from
                // replies with one of those three statuses.
                if((cmd_status == 1)||
                    (cmd_status == 2)||
                    (cmd_status == 0x81))
                {
                    GGPVersion = 0;
                }
                else
                {
                    GGPVersion = 1;
                }

                // A command number that the enum does not declare still works in this switch. It
                // falls to the default branch, where it is matched against the setting table by
                // number.
                switch ((GGP_Settings_Enum)cmd)
                {
                    // Reply to the 0x0001 request. It starts a load only from NOT_STARTED and only
                    // when the status is not 0xFF. Otherwise it is ignored here, though it still
                    // restarts the timer and passes through the queue logic below.
                    case GGP_Settings_Enum.GGP_ModuleID__Master__ModuleBlock:
                        {
                            if ((cmd_status != 0xFF)&& (ModuleLoadStatus == LoadStatus_e.LOAD_STATUS_NOT_STARTED))
                            {
                                ModuleLoadStatus = LoadStatus_e.LOAD_STATUS_LOADING;

                                //cache off features that are enabled into list and send a read group command on each to get latest
                                InitialCommandList = new List<ushort>();
                                // Every group is tested against the bitmap that starts at byte 6,
                                // so a group missing from the bitmap is set back to unavailable.
                                for (int gg = 0; gg < StaticSettingsGroup.Length; gg++)
                                {
                                    // For J1979 (bit 15): byNum = 15 >> 3 = 1 and num = 15 % 8 =
                                    // 7, so the test is inData[7] & 0x80. For Telematics (bit 0)
                                    // the test is inData[6] & 0x01. The highest group bit is 15,
                                    // so this reply must be at least 8 bytes long.
                                    byte num = StaticSettingsGroup[gg].AvailBitNumber;
                                    byte byNum = (byte)(num >> 3);
                                    num = (byte)(num % 8);
                                    StaticSettingsGroup[gg].Available = (inData[6 + byNum] & (1 << num)) > 0;
                                    if (StaticSettingsGroup[gg].Available)
                                    {
                                        Console.WriteLine("GGP Group: " + StaticSettingsGroup[gg].GroupName + " available");
                                        // Each available group adds all its commands in table
                                        // order, so reads run group by group starting with J1979,
                                        // the first table entry. No read is sent here; the queue
                                        // logic after the switch sends the first one while
                                        // handling this same packet.
                                        foreach (var setting in StaticSettingsGroup[gg].GroupSettings)
                                        {
                                            // setting is a copy of the struct and is read only for
                                            // its Command.
                                            InitialCommandList.Add(setting.Command);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // Reply to the 0x0002 request. It is skipped when the status is 0xFF.
                    case GGP_Settings_Enum.GGP_ModuleID__Master__EEPROM:
                        {
                            if(cmd_status != 0xFF)
                            {
                                // Status 0x20 carries an info block: a status byte, a length byte,
                                // then 16-bit big-endian fields in bytes 7-16. Apart from the
                                // field in bytes 7-8, which becomes GGPVersion, the values are
                                // only logged.
                                if (cmd_status == 0x20)
                                {
                                    //GGP Info Structure
                                    byte status = inData[5];
                                    // These fixed offsets require at least 17 bytes in this reply.
                                    byte payloadLength = inData[6];
                                    ushort ggpver = (ushort)((inData[7] << 8) + inData[8]);
                                    ushort fwver = (ushort)((inData[9] << 8) + inData[10]);
                                    ushort blver = (ushort)((inData[11] << 8) + inData[12]);
                                    ushort hwver = (ushort)((inData[13] << 8) + inData[14]);
                                    ushort PBusID = (ushort)((inData[15] << 8) + inData[16]);
                                    Console.Write("GGP Info: ");
                                    Console.Write("status[" + status.ToString() + "] ");
                                    Console.Write("PLen[" + payloadLength.ToString() + "] ");
                                    Console.Write("GgpVer[" + ggpver.ToString() + "] ");
                                    Console.Write("FwVer[" + fwver.ToString() + "] ");
                                    Console.Write("BlVer[" + blver.ToString() + "] ");
                                    Console.Write("HwVer[" + hwver.ToString() + "] ");
                                    Console.WriteLine("pbusID[" + PBusID.ToString() + "] ");

                                    // Overrides the 0-or-1 value set from the status byte above,
                                    // until the next type 0x01 packet resets it.
                                    GGPVersion = ggpver;

                                    //acknowledge the GGP version
                                    byte[] cmd1 = new byte[4];
                                    // Sent only for the 0x20 form. It carries command bytes 0x00,
                                    // 0x01 with operation 0x21, the acknowledge byte.
                                    cmd1[0] = 0xA0;//ID MSB
                                    cmd1[1] = 0x00;
                                    cmd1[2] = 0x01;
                                    cmd1[3] = 0x21;//Acknowledge byte
                                    send(cmd1);
                                }
                                else
                                {
                                    // Other statuses that are not 0xFF take GGPVersion directly
                                    // from bytes 7-8; for example, 0x00, 0x02 gives 2. The value
                                    // lasts only until the next type 0x01 packet resets it at the
                                    // top of this method.
                                    GGPVersion = (ushort)((inData[7] << 8) + inData[8]);
                                }
                                Console.WriteLine("GGP Verion: " + GGPVersion.ToString());
                            }
                            break;
                        }

                    default:
                        {
                            // GGPVersion is a ushort, so this test is true only for 0. That
                            // happens only when this packet's status byte was 1, 2 or 0x81.
                            if (GGPVersion <= 0)
                            {
                                // Scans every group's settings. A command listed in several groups
                                // would be updated in each, because the break below leaves only
                                // the inner loop.
                                for (int g = 0; g < StaticSettingsGroup.Length; g++)
                                {
                                    for (int s = 0; s < StaticSettingsGroup[g].GroupSettings.Length; s++)
                                    {
                                        if (StaticSettingsGroup[g].GroupSettings[s].Command == cmd)
                                        {
                                            Console.WriteLine("*************");
                                            Console.WriteLine("Found setting " + StaticSettingsGroup[g].GroupSettings[s].SettingName + " with settings: ");
                                            // Access bits in byte 4: 0xC0 sets both read and
                                            // write, 0x80 read only, 0x40 write only. A setting
                                            // left with ReadAvail false is hidden by GetSettings,
                                            // even though the values below are still stored.
                                            StaticSettingsGroup[g].GroupSettings[s].ReadAvail = (inData[4] & 0x80) > 0;
                                            StaticSettingsGroup[g].GroupSettings[s].WriteAvail = (inData[4] & 0x40) > 0;
                                            // Every option entry for this command gets its two
                                            // flags from the bitmap that starts at byte 6,
                                            // computed the same way as the group bits.
                                            for (int static_config = 0; static_config < StaticConfigs.Length;
                                                static_config++)
                                            {
                                                if (StaticConfigs[static_config].Command == cmd)
                                                {
                                                    // Example: the Blind Spot Camera option with status
                                                    // bit 13 tests byte 6 + 1 = 7 with mask 1 << 5 =
                                                    // 0x20. Its command bit 5 tests byte 6 with mask
                                                    // 0x20.
                                                    byte num = StaticConfigs[static_config].StatusBitNumber;
                                                    byte byNum = (byte)(num >> 3);
                                                    num = (byte)(num % 8);
                                                    StaticConfigs[static_config].StatusAvailable =
                                                        (inData[6 + byNum] & (1 << num)) > 0;
                                                    num = StaticConfigs[static_config].CmdBitNumber;
                                                    byNum = (byte)(num >> 3);
                                                    num = (byte)(num % 8);
                                                    StaticConfigs[static_config].CmdAvailable =
                                                        (inData[6 + byNum] & (1 << num)) > 0;
                                                    Console.WriteLine(StaticConfigs[static_config].StatusString +
                                                        ": Status[" + StaticConfigs[static_config].StatusAvailable + "] Set[" + StaticConfigs[static_config].CmdAvailable + "]");
                                                }
                                            }
                                            // Byte 5 is the currently selected option, expressed
                                            // as a SettingValue key, so callers can find it in
                                            // enumValueList.
                                            StaticSettingsGroup[g].GroupSettings[s].EnumValue = inData[5];
                                            // Assembled big-endian: bytes 00 00 01 2C give 300. A
                                            // first byte of 0x80 or above shifts into the sign
                                            // bit, so FF FF FF FF reads as -1 and the field is a
                                            // signed 32-bit value.
                                            StaticSettingsGroup[g].GroupSettings[s].Value = (inData[14] << 24) |
                                                (inData[15] << 16) |
                                                (inData[16] << 8) |
                                                (inData[17]);
                                            // The minimum uses the same layout in bytes 18-21, and
                                            // the maximum follows in 22-25, so a setting reply
                                            // must be at least 26 bytes long.
                                            StaticSettingsGroup[g].GroupSettings[s].MinValue = (inData[18] << 24) |
                                                (inData[19] << 16) |
                                                (inData[20] << 8) |
                                                (inData[21]);
                                            StaticSettingsGroup[g].GroupSettings[s].MaxValue = (inData[22] << 24) |
                                                (inData[23] << 16) |
                                                (inData[24] << 8) |
                                                (inData[25]);
                                            Console.WriteLine("EnumValue[" +
                                                StaticSettingsGroup[g].GroupSettings[s].EnumValue +
                                                "] Value[" + StaticSettingsGroup[g].GroupSettings[s].Value +
                                                "] Min Value[" + StaticSettingsGroup[g].GroupSettings[s].MinValue +
                                                "] Max Value[" + StaticSettingsGroup[g].GroupSettings[s].MaxValue +
                                                "] ");
                                            // Leaves only the setting loop of the current group.
                                            // The scan continues through the remaining groups.
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }


                // Stop followed by Start resets the countdown, so the callbacks fire 500 ms after
                // the last accepted type 0x01 packet. This runs for every such packet, including
                // ACKs and ignored module-block replies.
                UpdateTimer.Stop();
                UpdateTimer.Start();

                //parse response to check for ack, to know when we can send it next command in list
                {
                    // Works out which command this reply completes, so it can be removed from
                    // InitialCommandList before the next read is sent. Only one read is
                    // outstanding at a time.
                    Boolean handleFirstCmd = false;
                    ushort originalCommand = 0x0;
                    // An ACK (command 0xFFFF) counts only when byte 4 is 0. An ACK with a non-zero
                    // byte 4 removes nothing and sends nothing, so the queue waits for another
                    // reply.
                    if (cmd == (ushort)GGP_Settings_Enum.GGP_ModuleID__Master__ACK)
                    {
                        if (inData[4] == 0x00)
                        {
                            handleFirstCmd = true;
                            // The acknowledged command is in bytes 5-6, high byte first; for
                            // example, 0xC0, 0x05 names 0xC005.
                            originalCommand = (ushort)((inData[5] << 8) + inData[6]);
                        }
                    }
                    else if ((cmd_status == 0xFF) &&
                        inData[4] == 0x00)
                    {
                        // A status of 0xFF with byte 4 equal to zero also marks completion. The
                        // command is the reply's own, the same entry the plain reply path would
                        // remove.
                        handleFirstCmd = true;
                        originalCommand = cmd;
                    }
                    // Replies other than ACKs always advance the queue, whatever their status. A
                    // reply for a command not in the list, such as the module-block reply that
                    // starts loading, removes nothing and just sends a read for the current head.
                    if (((cmd != (ushort)GGP_Settings_Enum.GGP_ModuleID__Master__ACK) || handleFirstCmd) &&
                        (InitialCommandList != null))
                    {
                        // prevCommand is the acknowledged command for a counted ACK and the
                        // reply's own command otherwise. In the 0xFF case the two are the same.
                        ushort prevCommand = handleFirstCmd ? originalCommand : cmd;
                        if (InitialCommandList.Count > 0)
                        {
                            // List.Remove drops only the first equal entry and returns false when
                            // there is none, so the head is requested again if the reply did not
                            // match it.
                            InitialCommandList.Remove(prevCommand);
                        }
                        // Checked again after the removal. When the last entry has just been
                        // removed, no further read is sent and the block below marks the load
                        // complete.
                        if (InitialCommandList.Count > 0)
                        {
                            // Reads always target index 0. When the reply removed the head, this
                            // is the next command; for example, after 0xC000 is removed, 0xC001 is
                            // requested.
                            ushort firstEntry = InitialCommandList[0];

                            byte[] cmd1 = new byte[4];
                            cmd1[0] = 0xA0;//ID MSB
                            // Split high byte first into bytes 1-2, the same order in which
                            // incoming commands are rebuilt: 0xC001 becomes 0xC0, 0x01.
                            cmd1[1] = (byte)((firstEntry & 0xFF00) >> 8);
                            cmd1[2] = (byte)((firstEntry & 0x00FF));
                            // Operation 0x01 is the same byte the start-up 0x0001 request uses.
                            // Replies to these setting reads reach the default branch above,
                            // because their commands have no dedicated case.
                            cmd1[3] = 0x01;
                            send(cmd1);
                        }
                    }
                    // The state test comes first, so Count is read only after a module-block reply
                    // has created the list. If no group was available, the list starts empty and
                    // loading completes on that same reply.
                    if ((ModuleLoadStatus == LoadStatus_e.LOAD_STATUS_LOADING) &&
                        (InitialCommandList.Count == 0))
                    {
                        ModuleLoadStatus = LoadStatus_e.LOAD_STATUS_COMPLETE;
                    }
                }
            }
        }

        /// <summary>
        /// Table of every known group. The array order sets GetAvailableGroups' key and the read
        /// order, and each inner order sets the setting keys. The display names are the strings
        /// GetSettings returns as name.
        /// </summary>
        private Static_Setting_Group[] StaticSettingsGroup = new Static_Setting_Group[]
        {
            new Static_Setting_Group(Group_Key_Enum.J1979, 15, "Diagnostics",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__DTC,  "DTC", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Engine_Calculated_Load,  "Engine Calculated Load", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Engine_Coolant_Temp,  "Engine Coolant Temperature", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Fuel_Pressure,  "Fuel Pressure", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Intake_Manifold_Pressure,  "Intake Manifold Pressure", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__RPM,  "RPM", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Speed,  "Speed", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Timing_Advance,  "Timing Advance", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Intake_Air_Temperature,  "Intake Air Temperature", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__MAF_Air_Flow_Rate,  "MAF Air Flow Rate", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Fuel_Level,  "Fuel Level", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Battery_Voltage,  "Batter Voltage", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Fuel_Air_Ratio,  "Fuel Air Ratio", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Ambient_Air_Temperature,  "Ambient Air Temperature", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Throttle_Plate_Position,  "Throttle Plate Position", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Throttle_Pedel_Posiiton,  "Throttle Pedal Position", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Engine_Oil_Temperature,  "Engine Oil Tmperature", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Engine_Fuel_Rate,  "Engine Fuel Rate", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Exhaust_Gas_Temp,  "Exhaust Gas Temperature", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Turbocharger_RPM,  "Turbo RPM", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__J1979__Combined_Data,  "Combined Data", Setting_Type.Value)
            ),
            new Static_Setting_Group(Group_Key_Enum.CAMERA_SETTINGS, 7, "Camera Settings",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, "Blindspot", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, "Front Camera", Setting_Type.DropDown)
                ),
            new Static_Setting_Group(Group_Key_Enum.VEHICLE_SETTINGS, 6, "Vehicle Settings",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, "Language", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Units, "Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Temperature_Units, "Temperature Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Clock_Time, "Clock Time", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Clock_12hr_or_24hr, "Clock 12/24Hr", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Date, "Date", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Date_Format, "Date Format", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Speed_Units, "Speed Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Distance_Units, "Distance Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Consumption_Units, "Consuption Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Pressure_Units, "Pressure Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Engine_Off_Power_Delay, "Engine Off Power Delay", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Park_Brake, "Auto Park Brake", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Trip, "Display Trip", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Trailer_Selection, "Trailer Selection", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Calibration, "Compass Calibration", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Varience, "Compass Varience", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, "Park Brake Service", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Tire_Pressure_Calibration, "Tire Pressure Calibration", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Trailer_Brake_Setting, "Trailer Brake Setting", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Fuel_Saver_Display_in_Cluster, "Fuel Saver Display in Cluster", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Ready_to_Drive_Pop_Up, "Read to Drive PopUp", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Power_Units, "Power Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Torque_Units, "Torque Units", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Unlock_Door_Anti_Lockout, "Unlock Door Anti Lockout", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Delayed_Door_Lock, "Delayed Door Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Door_Lock, "Auto Door Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Unlock_Doors_On_Exit, "Auto Unlock Doors on Exit", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__First_Press_Of_Key_Fob_Unlocks, "First Press of Key Fob Unlocks", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Unlock_Button, "Unlock Button", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Door_Unlock, "Remote Door Unlock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Door_Unlock, "Auto Door Unlock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__ReLock_Door_If_Not_Opened, "ReLock Door If Not Opened", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Lock_Doors_After_Driving, "Lock Doors After Driving", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Passive_Entry, "Passive Entry", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Passive_Door_Lock, "Passive Door Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Passive_Door_Unlock, "Passive Door Unlock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Sound_Alarm_with_Lock, "Sound Alarm with Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Left_In_Vehicle_Alert, "Remote Left in Vehicle Alert", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Lock_Feedback, "Remote Lock Feedback", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Acoustic_Confirm_When_Locking, "Acoustic Confirm When Locking", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Unlock_Feedback, "Remote Unlock Feedback", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Power_Lift_Gate_Chime, "Power Lift Gate Chime", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Hands_Free_Power_Lift_Gate, "Hands Free Power Lift Gate", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Hands_Free_Sliding_Door, "Hands Free Sliding Door", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Sliding_Door_Alert, "Sliding Door Alert", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Flash_Lights_with_Lock, "Flash Lights with Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Flash_Lights_with_UnLock, "Flash Lights with Unlock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Headlight_Off_Delay, "Headlight Off Delay", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Headlight_Illumination_On_Approach, "Headlight Illumination On Approach", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Highbeams, "Auto Highbeams", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Headlight_With_Wipers, "Headlight with Wipers", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Headlight_Sensativity, "Headlight Sensativity", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Greeting_Lights, "Greeting Lights", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Cornering_Lights, "Cornering Lights", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Exit_Lighting, "Exit Lighting", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Pathway_Lighting, "Pathway Lighting", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Daytime_Running_Lights, "Daytime Running Lights", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Steering_Directed_Headlights, "Steering Directed Headlights", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Vehicle_Locator_Lights, "Vehicle Locator Lights", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Ambient_Lighting, "Ambient Lighting", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Flash_Lights_with_Sliding_Door, "Flash Lights with Sliding Door", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Headlight_Dip, "Headlight Dip", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Sound_Horn_With_Remote_Start, "Sound Horn with Remote Start", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Hill_Start_Assist, "Hill Start Assist", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Tilt_Mirrors_in_Reverse, "Tilt Mirrors in Reverse", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Rain_Sensing_Wipers, "Rain Sensing Wipers", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Personal_Settings_Linked_To_Key_Fob, "Personal Settings Linked to Key Fob", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Heated_Vented_Seat_Wheel, "Auto Heated Vented Seat and Wheel", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Start_Auto_Cool_Seats, "Remote Start Auto Cool Seats", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Start_Auto_Heat_Seats, "Remote Start Auto Heat Seats", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Easy_Exit_Seats, "Easy Exit Seats", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Easy_Exit_Options, "Easy Exit Options", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Last_Seat_Position, "Last Seat Position", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Power_Steering_Mode, "Power Steering Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Fan_Max_Speed, "Auto Fan Max Speed", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Defog, "Auto Defog", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Memory_Recall, "Auto Memory Recall", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Mirror_Folding, "Auto Mirror Folding", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Wipe_In_Reverse_Gear, "Auto Wipe in Reverse Gear", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Mirror_Dimmer, "Mirror Dimmer", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Paddle_Shifter_Disabled, "Paddle Shifter Disable", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Triple_Turn_Signal, "Triple Turn Signal", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Remote_Window_Operation, "Remote Window Operation", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Reverse_Camera_Guidelines, "Reverse Camera Guidelines", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Reverse_Camera_Zoom, "Reverse Camera Zoon", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Reverse_Camera_Active_Guidelines, "Reverse Camera Active Guidelines", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Reverse_Camera_Fixed_Guidelines, "Reverse Camera Fixed Guidelines", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Cargo_Camera_Guidelines, "Cargo Camera Guidelines", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Surround_View_Camera_Guidelines, "Surround View Camera Guidelines", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Keypad_Code, "Keypad Code", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Onboard_Modem_Serial_Number, "Onboard Modem Serial Number", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Sense_Mode, "Park Sense Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Assist, "Park Assist", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Rear_Park_Sense_Mode, "Rear Park Sense Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Front_Park_Sense_Mode, "Front Park Sense Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Sense_Volume, "Park Sense Volume", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Rear_Park_Sense_Volume, "Rear Park Sense Volume", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Front_Park_Sense_Volume, "Front Park Sense Volume", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__BlindSpot_Alert, "Blindspot Alert", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Side_Blind_Zone_Alert, "Side Blind Zone Alert", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Rear_Cross_Traffic_Alert, "Rear Cross Traffic Alert", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Collision_Preparation, "Auto Collision Preparation", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Forward_Collision_Warning, "Forward Collision Warning", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Forward_Collision_Warning_Active_Braking, "Forward Collision Warning Active Braking", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Lane_Sense_Warning, "Lane Sense Warning", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Lane_Sense_Strength, "Lane Sense Strength", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Alert_Type, "Alert Type", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Rear_Park_Assist_Brake_Assist, "Rear Park Assist Brake Assist", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Forward_Collision_Warning_Sensitivity, "Forward Collision Warning Sensitivity", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Easy_Exit_Suspension, "Easy Exit Suspension", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Wheel_Alignment_Mode, "Wheel Alignment Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Tire_Jack_Mode, "Tire Jack Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Flash_Lights_With_Lower, "Flash Lights with Lower", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Sound_Horn_With_Lower, "Sound Horn with Lower", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Suspension_Messages, "Display Suspension Messages", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Transport_Mode, "Transport Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehSet__Aero_Mode, "Aero Mode", Setting_Type.DropDown)
            ),
            new Static_Setting_Group(Group_Key_Enum.HVAC, 5, "HVAC",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Power, "Power", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Power, "Rear Power", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Temperature, "Temperature", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Driver_Temperature, "Driver Temperature", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Passenger_Temperature, "Passenger Temperature", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Temperature, "Rear Temperature", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Fan_Mode, "Fan Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Fan_Mode, "Rear Fan Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Fan_Speed, "Fan Speed", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Fan_Speed, "Rear Fan Speed", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Auto_Climate, "Auto Climate", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Auto_Climate, "Rear Auto Climate", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__AC_Mode, "AC Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__MAX_AC_Mode, "MAX AC Mode", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Recirculate, "Recirculate", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Front_Defrost, "Front Defrost", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Defrost, "Rear Defrost", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Sync_Temperature, "Sync Temperature", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Rear_Zone_Lock, "Rear Zone Lock", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Heated_Wheel, "Heated Wheel", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Heated_Driver_Seat, "Heated Driver Seat", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Heated_Passenger_Seat, "Heated Passenger Seat", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Ventilated_Driver_Seat, "Ventilated Driver Seat", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Ventilated_Passenger_Seat, "Ventilated Passenger Seat", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__Dual_Zone, "Dual Zone", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__HVAC__MAX_Defrost, "MAX Defrost", Setting_Type.DropDown)
            ),
            new Static_Setting_Group(Group_Key_Enum.IUO, 4, "Interface User Options",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, "Programmable Out 1", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, "Programmable Out 2", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, "Programmable Out 3", Setting_Type.DropDown),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Source_and_Preset_SWC, "Swap Source & Preset SWC", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Volume_and_Track_SWC, "Swap Volume & Track SWC", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Remote_Start_Restore_Climate, "Remote Start Restore Climate", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__ECO_Memory, "ECO Memory", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__StartStop_Memory, "Start/Stop Memory", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Sport_Mode_Memory, "Sport Mode Memory", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__EQ_Presets, "EQ Presets", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Pioneer_ParkBrake_Logic, "Pioneer ParkBrake Logic", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, "Chime Volume", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Real_Time_Fade, "Real Time Fade", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__HVAC_Control, "HVAC Control", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Navigation_UnLock, "Navigation UnLock", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, "Toggle Switch", Setting_Type.RadioButtons)
            ),
            new Static_Setting_Group(Group_Key_Enum.VEH_STATUS, 3, "Vehicle Status",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Key_Position, "Key Position", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__RAP, "RAP", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Parking_Brake, "Parking Brake", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Illumination, "Illumination", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Transmission_Gear, "Transmission Gear", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Speed, "Speed", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Turn_Signal, "Turn Signal", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Park_Sense_Chime, "Park Sense Chime", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__SWC_Button, "SWC Button", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Bezel_Button, "Bezel Button", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Vehicle_Button, "Vehicle Button", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__OEDiag, "OEDiag", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Lane_Sense_Chime, "Lane Sense Chime", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Blind_Spot_Chime, "Blindspot Chime", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Rear_Park_Sense_Zone_Distance, "Rear Park Sense Zone Distance", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Front_Park_Sense_Zone_Distance, "Front Park Sense Zone Distance", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehStatus__Side_Park_Sense_Zone_Distance, "Side Park Sense Zone Distance", Setting_Type.Value)
                ),
            new Static_Setting_Group(Group_Key_Enum.VEH_CONTROLS, 2, "Vehicle Controls",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Head_Rest_Fold, "Rear Head Rest Fold", Setting_Type.OnOffButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Sunshade, "Rear Sunshade", Setting_Type.OnOffButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Auto_Start_Stop, "Auto Start/Stop", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Eco_Mode, "Eco Mode", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Traction_Control, "Traction Control", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Sport_Mode, "Sport Mode", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Park_Assist, "Park Assist", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Collision_Warning, "Collision Warning", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Lane_Assist, "Lane Assist", Setting_Type.ToggleButton),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Parallel_Park_Assist, "Parallel Park Assist", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__OE_Camera_System, "OE Camera System", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__VehControls__Massaging_Chairs, "Massagin Chairs", Setting_Type.Value)
            ),
            new Static_Setting_Group(Group_Key_Enum.INFOTAINMENT, 1, "Infotainment",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, "Gain", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, "Fade", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, "Balance", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, "Treble", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, "Midrange", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, "Bass", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, "Surround Mode", Setting_Type.Value),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Speed_Compensated_Volume, "Speed Compensated Volume", Setting_Type.Value)
            ),
            new Static_Setting_Group(Group_Key_Enum.TELEMATICS, 0, "Telematics",
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Telematics__Active, "Active", Setting_Type.RadioButtons),
                new Static_Setting_Group.Group_Setting(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, "Volume", Setting_Type.Value)
            )
        };

        /// <summary>
        /// Option table, keyed by command. GetSettings lists a command's options in the order they
        /// appear in this array. Commands with no entries here get an empty enumValueList, and
        /// SetSetting never changes their EnumValue.
        /// </summary>
        private Static_Setting_Config[] StaticConfigs = new Static_Setting_Config[]
        {
            //Camera Control - Blind Spot Camera
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 8, 0, 7, "Double Tap Turn Signal"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 13, 5, 2, "Turn Signal and Moving Above 0MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 9, 1, 6, "Turn Signal and Moving Above 10MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 10, 2, 5, "Turn Signal and Moving Above 20MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 11, 3, 4, "Turn Signal and Moving Above 30MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 12, 4, 3, "Turn Signal and Moving Above 40MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 14, 6, 1, "Turn Signal"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Blind_Spot_Camera, 15, 7, 0, "Off"),

            //Camera Control - Front Camera Activation Mode
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 13, 5, 2, "Front park sensors"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 12, 4, 3, "Greater than 0MPH and less than 3MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 11, 3, 4, "Greater than 0MPH and less than 5MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 10, 2, 5, "Greater than 0MPH and less than 7MPH"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 9, 1, 6, "Manual Only"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 14, 6, 1, "On when Shift into D until 6MPH or 30Sec"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 8, 0, 7, "On when Shift out of R until 6MPH or 30Sec"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Camera_Control__Front_Camera, 15, 7, 0, "Off"),

            //IUO - ProgOut1
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 16, 0, 7, "Blind Spot Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 17, 1, 6, "Forced Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 18, 2, 5, "Any Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 19, 3, 4, "Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 20, 4, 3, "Reverse Gear"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 21, 5, 2, "Ignition"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 22, 6, 1, "Accessory"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 23, 7, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 24, 8, 15, "Alpine FB Logic"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 25, 9, 14, "Pulsed on SWC"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 26, 10, 13, "Latched on SWC"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 27, 11, 12, "Trunk Open"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 28, 12, 11, "Rear Media Full Screen Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 29, 13, 10, "Passenger Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 30, 14, 9, "Driver Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut1, 31, 15, 8, "Front Camera Active"),
            //IUO - ProgOut2
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 22, 6, 1, "Accessory"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 18, 2, 5, "Any Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 16, 0, 7, "Blind Spot Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 30, 14, 9, "Driver Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 17, 1, 6, "Forced Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 31, 15, 8, "Front Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 21, 5, 2, "Ignition"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 29, 13, 10, "Passenger Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 28, 12, 11, "Rear Media Full Screen Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 19, 3, 4, "Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 20, 4, 3, "Reverse Gear"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 27, 11, 12, "Trunk Open"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut2, 23, 7, 0, "Off"),
            //IUO - ProgOut3
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 22, 6, 1, "Accessory"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 18, 2, 5, "Any Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 16, 0, 7, "Blind Spot Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 30, 14, 9, "Driver Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 17, 1, 6, "Forced Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 31, 15, 8, "Front Camera Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 21, 5, 2, "Ignition"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 29, 13, 10, "Passenger Blind Spot Camera"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 28, 12, 11, "Rear Media Full Screen Active"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 19, 3, 4, "Reverse Camera Image"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 20, 4, 3, "Reverse Gear"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 27, 11, 12, "Trunk Open"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ProgOut3, 23, 7, 0, "Off"),

                //IUO - Swap Source & Preset SWC
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Source_and_Preset_SWC, 14, 6, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Source_and_Preset_SWC, 15, 7, 0, "Off"),

                //IUO - Swap Volume & Track SWC
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Volume_and_Track_SWC, 14, 6, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Swap_Volume_and_Track_SWC, 15, 7, 0, "Off"),

                //IUO - Remote Start Restore Climate
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Remote_Start_Restore_Climate, 14, 6, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Remote_Start_Restore_Climate, 15, 7, 0, "Off"),

                    //IUO - ECO Memory
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ECO_Memory, 14, 6, 1, "On"),
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__ECO_Memory, 15, 7, 0, "Off"),

                    //IUO - Start/Stop Memory
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__StartStop_Memory, 14, 6, 1, "On"),
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__StartStop_Memory, 15, 7, 0, "Off"),

                    //IUO - Sport Mode Memory
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Sport_Mode_Memory, 14, 6, 1, "On"),
                    new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Sport_Mode_Memory, 15, 7, 0, "Off"),

                //IUO - EQ Presets
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__EQ_Presets, 14, 6, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__EQ_Presets, 15, 7, 0, "Off"),

                //IUO - Chime Volume
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 1, 0, 3, "Medium"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 3, 2, 2, "Low"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 5, 4, 1, "Percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 13, 255, 255, "NA"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Chime_Volume, 15, 14, 4, "High"),

                //IUO - Real Time Fade
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Real_Time_Fade, 6, 5, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Real_Time_Fade, 4, 3, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Real_Time_Fade, 7, 255, 255, "NA"),

                //IUO - Navigation UnLock
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Navigation_UnLock, 4, 3, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Navigation_UnLock, 6, 5, 0, "Off"),

                //IUO - Toggle Switch
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, 6, 5, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, 4, 3, 1, "Front & Rear Camera Control"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, 2, 1, 2, "Left & Right Camera Control"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, 15, 14, 3, "Rear Only"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__IUO__Toggle_Switch, 13, 12, 4, "Front Only"),

            //Telematics - Active
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Active, 6, 255, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Active, 5, 255, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Active, 7, 255, 255, "NA"),

                //Telematics - Volume
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 5, 4, 1, "Gain with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 3, 2, 2, "Gain with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 255, 0, 4, "Decrement By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Telematics__Volume, 8, 255, 255, "NA"),

            //VehSet - Language
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 6, 5, 1, "English"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 4, 3, 2, "Espanol"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 2, 1, 3, "French"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 15, 14, 4, "Deutsch"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 13, 12, 5, "English_UK"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 11, 10, 6, "English_US"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 9, 8, 7, "Italiano"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 23, 22, 8, "Francais"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Language, 21, 20, 9, "Japanese"),

                //VehSet - Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Units, 5, 4, 1, "English"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Units, 3, 2, 2, "US"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Units, 1, 0, 3, "Metric"),

                //VehSet - Temperature Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Temperature_Units, 7, 255, 255, "NA"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Temperature_Units, 6, 5, 1, "Fahrenheit"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Temperature_Units, 4, 3, 2, "Celsius"),

                //VehSet - Clock 12hr/24hr
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Clock_12hr_or_24hr, 7, 6, 0, "12Hr"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Clock_12hr_or_24hr, 5, 4, 1, "24Hr"),

                //VehSet - Date Format
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Date_Format, 7, 6, 0, "MM DD"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Date_Format, 5, 4, 1, "DD MM"),

                //VehSet - Speed Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Speed_Units, 6, 5, 1, "Miles"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Speed_Units, 4, 3, 2, "Kilometers"),

                //VehSet - Distance Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Distance_Units, 5, 4, 1, "Miles"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Distance_Units, 3, 2, 2, "Kilometers"),

                //VehSet - Consumption Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Consumption_Units, 1, 0, 3, "US"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Consumption_Units, 15, 14, 4, "UK"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Consumption_Units, 13, 12, 5, "L/100km"),

                //VehSet - Pressure Units
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Pressure_Units, 5, 4, 1, "PSI"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Pressure_Units, 3, 2, 2, "KPA"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Pressure_Units, 1, 0, 3, "BAR"),

                //VehSet - Engine Off Power Delay
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Engine_Off_Power_Delay, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Engine_Off_Power_Delay, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Engine_Off_Power_Delay, 3, 2, 2, "Sound Only"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Engine_Off_Power_Delay, 1, 0, 3, "Sound and Display"),

                //VehSet - Auto Park Brake
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Park_Brake, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Park_Brake, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Auto_Park_Brake, 3, 2, 2, "On with Tow Bar"),

                //VehSet - Display Trip
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Trip, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Trip, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Trip, 3, 2, 2, "Sound Only"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Display_Trip, 1, 0, 3, "Sound and Display"),

                //VehSet - Compass Calibration
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Calibration, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Calibration, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Calibration, 3, 2, 2, "Sound Only"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Compass_Calibration, 1, 0, 3, "Sound and Display"),

                //VehSet - Park Brake Service
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, 3, 2, 2, "Driver and Passenger"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, 1, 0, 3, "Driver"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Park_Brake_Service, 15, 14, 4, "Passenger"),

                //VehSet - Tire Pressure Calibration
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Tire_Pressure_Calibration, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Tire_Pressure_Calibration, 5, 4, 1, "On"),

                //VehSet - Trailer Brake Setting
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Trailer_Brake_Setting, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehSet__Trailer_Brake_Setting, 5, 4, 1, "On"),

            //Infotainment - Gain
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, 5, 4, 1, "Gain with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, 3, 2, 2, "Gain with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Volume, 255, 0, 4, "Decrement By 1"),

                //Infotainment - Fade
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, 5, 4, 1, "Fade with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, 3, 2, 2, "Fade with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Fade, 255, 0, 4, "Decrement By 1"),

                //Infotainment - Balance
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, 5, 4, 1, "Balance with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, 3, 2, 2, "Balance with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Balance, 255, 0, 4, "Decrement By 1"),

                //Infotainment - EQ Treble
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, 5, 4, 1, "Treble with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, 3, 2, 2, "Treble with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Treble, 255, 0, 4, "Decrement By 1"),

                //Infotainment - EQ Midrange
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, 5, 4, 1, "Midrange with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, 3, 2, 2, "Midrange with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Midrange, 255, 0, 4, "Decrement By 1"),

                //Infotainment - EQ Bass
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, 5, 4, 1, "Bass with value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, 3, 2, 2, "Bass with percent"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, 255, 1, 3, "Increment By 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__EQ_Bass, 255, 0, 4, "Decrement By 1"),

                //Infotainment - Surround Mode
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 7, 6, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 5, 4, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 3, 2, 2, "Driver"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 1, 0, 3, "Passenger"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 15, 14, 4, "Rear"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Surround_Mode, 13, 12, 5, "All"),

                //Infotainment - Speed CompensatedVolume
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Speed_Compensated_Volume, 6, 5, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Speed_Compensated_Volume, 4, 3, 1, "On with Value"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Speed_Compensated_Volume, 255, 2, 2, "Increment by 1"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__Infotainment__Speed_Compensated_Volume, 255, 1, 3, "Decrement by 1"),

            //Vehicle Control - Rear Head Rest Fold
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Head_Rest_Fold, 6, 5, 0, "Fold to Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Head_Rest_Fold, 4, 3, 1, "Fold to On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Head_Rest_Fold, 255, 2, 2, "Fold/Unfold Head Rest"),

                //Vehicle Control - Rear Sunshade
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Sunshade, 6, 5, 0, "Sunshade to Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Sunshade, 4, 3, 1, "Sunshade to On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Rear_Sunshade, 255, 2, 2, "Toggle Sunshade"),

                //Vehicle Control - Auto Start/Stop
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Auto_Start_Stop, 5, 255, 0, "Off"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Auto_Start_Stop, 6, 255, 1, "On"),
                new Static_Setting_Config(GGP_Settings_Enum.GGP_ModuleID__VehControls__Auto_Start_Stop, 255, 4, 2, "Toggle Auto Start/Stop")
        };

        /// <summary>
        /// Returns the available groups to be observed and changed
        /// </summary>
        public List<GGP_Available_Groups> GetAvailableGroups()
        {
            // Builds a new list on each call. It is empty before any module-block reply and after
            // a stop packet.
            List<GGP_Available_Groups> groups = new List<GGP_Available_Groups>();

            // Walks the groups in table order and keeps only those flagged by the last
            // module-block reply.
            for(int gg = 0; gg < StaticSettingsGroup.Length; gg++)
            {
                if (StaticSettingsGroup[gg].Available)
                {
                    // The key passed is the array index gg, so it stays valid only while the table
                    // order is unchanged.
                    groups.Add(new GGP_Available_Groups(gg, StaticSettingsGroup[gg].GroupName, StaticSettingsGroup[gg].GroupKey));
                }
            }

            return groups;
        }

        /// <summary>
        /// Returns the individual setting configured in the group 
        /// </summary>
        public List<GGP_Setting> GetSettings(Group_Key_Enum groupkey)
        {
            // Returns a new list on each call. The list is empty when groupkey matches no group or
            // when the group has no readable settings.
            List<GGP_Setting> setting_list = new List<GGP_Setting>();
            int grp = 0;
            bool finGroup = false;
            // The first match wins. Each Group_Key_Enum value appears once in the table, so this
            // finds the one group.
            for (grp = 0; grp < StaticSettingsGroup.Length; grp++)
            {
                if (StaticSettingsGroup[grp].GroupKey == groupkey)
                {
                    finGroup = true;
                    break;
                }
            }
            if (finGroup)
            {
                if (grp < StaticSettingsGroup.Length)
                {
                    // Walks the group's settings in table order, so the returned list keeps that
                    // order.
                    for (int set = 0; set < StaticSettingsGroup[grp].GroupSettings.Length; set++)
                    {
                        // Settings without ReadAvail are skipped but keep their index, so keys in
                        // the result can have gaps, such as 0, 2, 5.
                        if (StaticSettingsGroup[grp].GroupSettings[set].ReadAvail)
                        {
                            GGP_Setting settings = new GGP_Setting();
                            settings.id = StaticSettingsGroup[grp].GroupSettings[set].Command;
                            // key is the position in the group's array, the same index that
                            // SetSetting expects as settingkey.
                            settings.key = set;
                            settings.name = StaticSettingsGroup[grp].GroupSettings[set].SettingName;
                            settings.type = StaticSettingsGroup[grp].GroupSettings[set].SettingType;
                            settings.settable = StaticSettingsGroup[grp].GroupSettings[set].WriteAvail;
                            settings.enumValue = StaticSettingsGroup[grp].GroupSettings[set].EnumValue;
                            settings.value = StaticSettingsGroup[grp].GroupSettings[set].Value;
                            settings.minValue = StaticSettingsGroup[grp].GroupSettings[set].MinValue;
                            settings.maxValue = StaticSettingsGroup[grp].GroupSettings[set].MaxValue;
                            // Options are gathered by scanning all of StaticConfigs for this
                            // command and keeping those with StatusAvailable. CmdAvailable plays
                            // no part in this list.
                            settings.enumValueList = new List<GGP_Setting_Value>();
                            for (int val = 0; val < StaticConfigs.Length; val++)
                            {
                                // An option appears only when its command matches and its status
                                // bit was set in the last reply for that command.
                                if((StaticSettingsGroup[grp].GroupSettings[set].Command == StaticConfigs[val].Command)&&
                                    (StaticConfigs[val].StatusAvailable))
                                {
                                    GGP_Setting_Value enumSetting = new GGP_Setting_Value();
                                    enumSetting.key = StaticConfigs[val].SettingValue;
                                    enumSetting.name = StaticConfigs[val].StatusString;
                                    settings.enumValueList.Add(enumSetting);
                                }
                            }

                            setting_list.Add(settings);
                        }
                    }
                }
            }

            return setting_list;
        }

        /// <summary>
        /// Sets individual setting configured in the group
        /// </summary>
        public void SetSetting(Group_Key_Enum groupkey, int settingkey, byte enumValue, int value)
        {
            // Finds the group the same way GetSettings does.
            int grp = 0;
            bool finGroup = false;
            for (grp = 0; grp < StaticSettingsGroup.Length; grp++)
            {
                if (StaticSettingsGroup[grp].GroupKey == groupkey)
                {
                    finGroup = true;
                    break;
                }
            }

            // An unknown groupkey returns without changing the table or sending anything.
            if (finGroup == false)
            {
                return;
            }

            //Check if enum valid
            if (enumValue >= 0)
            {
                // foreach yields a copy of each struct, which is enough here because config is
                // only read. The match is written back through the array element.
                foreach (Static_Setting_Config config in StaticConfigs)
                {
                    // settingkey indexes the group's array directly, so it must be a key from
                    // GetSettings for the same group. A value out of range throws
                    // IndexOutOfRangeException.
                    if ((StaticSettingsGroup[grp].GroupSettings[settingkey].Command == config.Command) &&
                        (config.SettingValue == enumValue))
                    {
                        //found, so ok
                        StaticSettingsGroup[grp].GroupSettings[settingkey].EnumValue = enumValue; 
                        break;
                    }
                }
            }

            // Value is stored in the table before sending, so GetSettings reports the new value
            // immediately, until a later reply overwrites it.
            StaticSettingsGroup[grp].GroupSettings[settingkey].Value = value;

            // Widened to int for masking. The command fits in 16 bits, so only bytes 1-2 carry it.
            int cmd = StaticSettingsGroup[grp].GroupSettings[settingkey].Command;

            // Write packet of 14 bytes: 0xA0, the command high then low byte, operation 0x02,
            // EnumValue at byte 4 and Value big-endian at bytes 9-12. Bytes 5-8 and 13 stay 0 from
            // array creation.
            byte[] cmd2 = new byte[14];
            cmd2[0] = 0xA0;//ID MSB

            // High byte first, matching how ReceiveData rebuilds commands from bytes 1-2: 0x200B
            // becomes 0x20, 0x0B.
            cmd2[1] = (byte)((cmd & 0xFF00) >> 8);
            cmd2[2] = (byte)(cmd & 0x00FF);
            cmd2[3] = 0x02;//Command op write param

            // Sends the stored EnumValue. When enumValue matched no option, this is the previous
            // value.
            cmd2[4] = StaticSettingsGroup[grp].GroupSettings[settingkey].EnumValue;

            //Set value
            cmd2[9] = (byte)((StaticSettingsGroup[grp].GroupSettings[settingkey].Value & 0xFF000000) >> 24);
            // Bytes 9-12 hold Value high byte first. The first mask is a uint literal, so that
            // expression widens to long, and every byte cast keeps the low 8 bits. Value 300 gives
            // 00 00 01 2C, and -1 gives FF FF FF FF.
            cmd2[10] = (byte)((StaticSettingsGroup[grp].GroupSettings[settingkey].Value & 0x00FF0000) >> 16);
            cmd2[11] = (byte)((StaticSettingsGroup[grp].GroupSettings[settingkey].Value & 0x0000FF00) >> 8);
            cmd2[12] = (byte)(StaticSettingsGroup[grp].GroupSettings[settingkey].Value & 0x000000FF);

            // The table already holds the new values before this call, and the result of send does
            // not change them.
            send(cmd2);
        }

        /// <summary>
        /// Wraps UsbComm.Send. Every outgoing packet in this class passes through here.
        /// </summary>
        private bool send(byte[] data)
        {
            return UsbComm.Send(data);
        }

        private enum GGP_Settings : int
        {
            GGP_Modules_Avail = 0,
            GGP_CameraControl_BlindSpot = 1,
            GGP_CameraControl_FrontCamera = 2,

            GGP_MAX_CMD
        }

        /// <summary>
        /// Each value is a 16-bit command carried in packet bytes 1-2. ReceiveData switches on it
        /// and the tables store it as Command. Values must stay within 0x0000-0xFFFF because they
        /// are cast to ushort.
        /// </summary>
        public enum GGP_Settings_Enum : int
        {
            /// <summary>
            /// Acknowledge command. Its reply carries a result in byte 4 and the acknowledged
            /// command in bytes 5-6.
            /// </summary>
            GGP_ModuleID__Master__ACK = 0xFFFF,
            /// <summary>
            /// The two start-up requests use these commands. Their replies are handled by dedicated
            /// switch cases rather than through the setting table.
            /// </summary>
            GGP_ModuleID__Master__ModuleBlock = 0x0001,
            GGP_ModuleID__Master__EEPROM = 0x0002,

            GGP_ModuleID__Camera_Control__Blind_Spot_Camera = 0x1000,
            GGP_ModuleID__Camera_Control__Front_Camera = 0x1001,

            GGP_ModuleID__IUO__ProgOut1 = 0x2000,
            GGP_ModuleID__IUO__ProgOut2 = 0x2001,
            GGP_ModuleID__IUO__ProgOut3 = 0x2002,
            GGP_ModuleID__IUO__Swap_Source_and_Preset_SWC = 0x2003,
            GGP_ModuleID__IUO__Swap_Volume_and_Track_SWC = 0x2004,
            GGP_ModuleID__IUO__Remote_Start_Restore_Climate = 0x2005,
            GGP_ModuleID__IUO__ECO_Memory = 0x2006,
            GGP_ModuleID__IUO__StartStop_Memory = 0x2007,
            GGP_ModuleID__IUO__Sport_Mode_Memory = 0x2008,
            GGP_ModuleID__IUO__EQ_Presets = 0x2009,
            GGP_ModuleID__IUO__Pioneer_ParkBrake_Logic = 0x200A,
            GGP_ModuleID__IUO__Chime_Volume = 0x200B,
            GGP_ModuleID__IUO__Real_Time_Fade = 0x200C,
            GGP_ModuleID__IUO__HVAC_Control = 0x200D,
            GGP_ModuleID__IUO__Navigation_UnLock = 0x200E,
            GGP_ModuleID__IUO__Toggle_Switch = 0x200F,

            GGP_ModuleID__Telematics__Active = 0x3000,
            GGP_ModuleID__Telematics__Volume = 0x3001,

            GGP_ModuleID__VehSet__Language = 0x4000,
            GGP_ModuleID__VehSet__Units = 0x4001,
            GGP_ModuleID__VehSet__Temperature_Units = 0x4002,
            GGP_ModuleID__VehSet__Clock_Time = 0x4003,
            GGP_ModuleID__VehSet__Clock_12hr_or_24hr = 0x4004,
            GGP_ModuleID__VehSet__Date = 0x4005,
            GGP_ModuleID__VehSet__Date_Format = 0x4006,
            GGP_ModuleID__VehSet__Speed_Units = 0x4007,
            GGP_ModuleID__VehSet__Distance_Units = 0x4008,
            GGP_ModuleID__VehSet__Consumption_Units = 0x4009,
            GGP_ModuleID__VehSet__Pressure_Units = 0x400A,
            GGP_ModuleID__VehSet__Engine_Off_Power_Delay = 0x400B,
            GGP_ModuleID__VehSet__Auto_Park_Brake = 0x400C,
            GGP_ModuleID__VehSet__Display_Trip = 0x400D,
            GGP_ModuleID__VehSet__Trailer_Selection = 0x400E,
            GGP_ModuleID__VehSet__Compass_Calibration = 0x400F,
            GGP_ModuleID__VehSet__Compass_Varience = 0x4010,
            GGP_ModuleID__VehSet__Park_Brake_Service = 0x4011,
            GGP_ModuleID__VehSet__Tire_Pressure_Calibration = 0x4012,
            GGP_ModuleID__VehSet__Trailer_Brake_Setting = 0x4013,
            GGP_ModuleID__VehSet__Fuel_Saver_Display_in_Cluster = 0x4014,
            GGP_ModuleID__VehSet__Ready_to_Drive_Pop_Up = 0x4015,
            GGP_ModuleID__VehSet__Power_Units = 0x4016,
            GGP_ModuleID__VehSet__Torque_Units = 0x4017,
            GGP_ModuleID__VehSet__Unlock_Door_Anti_Lockout = 0x4200,
            GGP_ModuleID__VehSet__Delayed_Door_Lock = 0x4201,
            GGP_ModuleID__VehSet__Auto_Door_Lock = 0x4202,
            GGP_ModuleID__VehSet__Auto_Unlock_Doors_On_Exit = 0x4203,
            GGP_ModuleID__VehSet__First_Press_Of_Key_Fob_Unlocks = 0x4204,
            GGP_ModuleID__VehSet__Unlock_Button = 0x4205,
            GGP_ModuleID__VehSet__Remote_Door_Unlock = 0x4206,
            GGP_ModuleID__VehSet__Auto_Door_Unlock = 0x4207,
            GGP_ModuleID__VehSet__ReLock_Door_If_Not_Opened = 0x4208,
            GGP_ModuleID__VehSet__Lock_Doors_After_Driving = 0x4209,
            GGP_ModuleID__VehSet__Passive_Entry = 0x420A,
            GGP_ModuleID__VehSet__Passive_Door_Lock = 0x420B,
            GGP_ModuleID__VehSet__Passive_Door_Unlock = 0x420C,
            GGP_ModuleID__VehSet__Sound_Alarm_with_Lock = 0x420D,
            GGP_ModuleID__VehSet__Remote_Left_In_Vehicle_Alert = 0x420E,
            GGP_ModuleID__VehSet__Remote_Lock_Feedback = 0x420F,
            GGP_ModuleID__VehSet__Acoustic_Confirm_When_Locking = 0x4210,
            GGP_ModuleID__VehSet__Remote_Unlock_Feedback = 0x4211,
            GGP_ModuleID__VehSet__Power_Lift_Gate_Chime = 0x4212,
            GGP_ModuleID__VehSet__Hands_Free_Power_Lift_Gate = 0x4213,
            GGP_ModuleID__VehSet__Hands_Free_Sliding_Door = 0x4214,
            GGP_ModuleID__VehSet__Sliding_Door_Alert = 0x4215,
            GGP_ModuleID__VehSet__Flash_Lights_with_Lock = 0x4400,
            GGP_ModuleID__VehSet__Flash_Lights_with_UnLock = 0x4401,
            GGP_ModuleID__VehSet__Headlight_Off_Delay = 0x4402,
            GGP_ModuleID__VehSet__Headlight_Illumination_On_Approach = 0x4403,
            GGP_ModuleID__VehSet__Auto_Highbeams = 0x4404,
            GGP_ModuleID__VehSet__Headlight_With_Wipers = 0x4405,
            GGP_ModuleID__VehSet__Headlight_Sensativity = 0x4406,
            GGP_ModuleID__VehSet__Greeting_Lights = 0x4407,
            GGP_ModuleID__VehSet__Cornering_Lights = 0x4408,
            GGP_ModuleID__VehSet__Exit_Lighting = 0x4409,
            GGP_ModuleID__VehSet__Pathway_Lighting = 0x440A,
            GGP_ModuleID__VehSet__Daytime_Running_Lights = 0x440B,
            GGP_ModuleID__VehSet__Steering_Directed_Headlights = 0x440C,
            GGP_ModuleID__VehSet__Vehicle_Locator_Lights = 0x440D,
            GGP_ModuleID__VehSet__Ambient_Lighting = 0x440E,
            GGP_ModuleID__VehSet__Flash_Lights_with_Sliding_Door = 0x440F,
            GGP_ModuleID__VehSet__Headlight_Dip = 0x4410,
            GGP_ModuleID__VehSet__Sound_Horn_With_Remote_Start = 0x4600,
            GGP_ModuleID__VehSet__Hill_Start_Assist = 0x4601,
            GGP_ModuleID__VehSet__Tilt_Mirrors_in_Reverse = 0x4602,
            GGP_ModuleID__VehSet__Rain_Sensing_Wipers = 0x4603,
            GGP_ModuleID__VehSet__Personal_Settings_Linked_To_Key_Fob = 0x4604,
            GGP_ModuleID__VehSet__Auto_Heated_Vented_Seat_Wheel = 0x4605,
            GGP_ModuleID__VehSet__Remote_Start_Auto_Cool_Seats = 0x4606,
            GGP_ModuleID__VehSet__Remote_Start_Auto_Heat_Seats = 0x4607,
            GGP_ModuleID__VehSet__Easy_Exit_Seats = 0x4608,
            GGP_ModuleID__VehSet__Easy_Exit_Options = 0x4609,
            GGP_ModuleID__VehSet__Last_Seat_Position = 0x460A,
            GGP_ModuleID__VehSet__Power_Steering_Mode = 0x460B,
            GGP_ModuleID__VehSet__Auto_Fan_Max_Speed = 0x460C,
            GGP_ModuleID__VehSet__Auto_Defog = 0x460D,
            GGP_ModuleID__VehSet__Auto_Memory_Recall = 0x460E,
            GGP_ModuleID__VehSet__Auto_Mirror_Folding = 0x460F,
            GGP_ModuleID__VehSet__Auto_Wipe_In_Reverse_Gear = 0x4610,
            GGP_ModuleID__VehSet__Mirror_Dimmer = 0x4611,
            GGP_ModuleID__VehSet__Paddle_Shifter_Disabled = 0x4612,
            GGP_ModuleID__VehSet__Triple_Turn_Signal = 0x4613,
            GGP_ModuleID__VehSet__Remote_Window_Operation = 0x4614,
            GGP_ModuleID__VehSet__Reverse_Camera_Guidelines = 0x4615,
            GGP_ModuleID__VehSet__Reverse_Camera_Zoom = 0x4616,
            GGP_ModuleID__VehSet__Reverse_Camera_Active_Guidelines = 0x4617,
            GGP_ModuleID__VehSet__Reverse_Camera_Fixed_Guidelines = 0x4618,
            GGP_ModuleID__VehSet__Cargo_Camera_Guidelines = 0x4619,
            GGP_ModuleID__VehSet__Surround_View_Camera_Guidelines = 0x461A,
            GGP_ModuleID__VehSet__Keypad_Code = 0x461B,
            GGP_ModuleID__VehSet__Onboard_Modem_Serial_Number = 0x461C,
            GGP_ModuleID__VehSet__Park_Sense_Mode = 0x4800,
            GGP_ModuleID__VehSet__Park_Assist = 0x4801,
            GGP_ModuleID__VehSet__Rear_Park_Sense_Mode = 0x4802,
            GGP_ModuleID__VehSet__Front_Park_Sense_Mode = 0x4803,
            GGP_ModuleID__VehSet__Park_Sense_Volume = 0x4804,
            GGP_ModuleID__VehSet__Rear_Park_Sense_Volume = 0x4805,
            GGP_ModuleID__VehSet__Front_Park_Sense_Volume = 0x4806,
            GGP_ModuleID__VehSet__BlindSpot_Alert = 0x4807,
            GGP_ModuleID__VehSet__Side_Blind_Zone_Alert = 0x4808,
            GGP_ModuleID__VehSet__Rear_Cross_Traffic_Alert = 0x4809,
            GGP_ModuleID__VehSet__Auto_Collision_Preparation = 0x480A,
            GGP_ModuleID__VehSet__Forward_Collision_Warning = 0x480B,
            GGP_ModuleID__VehSet__Forward_Collision_Warning_Active_Braking = 0x480C,
            GGP_ModuleID__VehSet__Lane_Sense_Warning = 0x480D,
            GGP_ModuleID__VehSet__Lane_Sense_Strength = 0x480E,
            GGP_ModuleID__VehSet__Alert_Type = 0x480F,
            GGP_ModuleID__VehSet__Rear_Park_Assist_Brake_Assist = 0x4810,
            GGP_ModuleID__VehSet__Forward_Collision_Warning_Sensitivity = 0x4811,
            GGP_ModuleID__VehSet__Easy_Exit_Suspension = 0x4F00,
            GGP_ModuleID__VehSet__Wheel_Alignment_Mode = 0x4F01,
            GGP_ModuleID__VehSet__Tire_Jack_Mode = 0x4F02,
            GGP_ModuleID__VehSet__Flash_Lights_With_Lower = 0x4F03,
            GGP_ModuleID__VehSet__Sound_Horn_With_Lower = 0x4F04,
            GGP_ModuleID__VehSet__Display_Suspension_Messages = 0x4F05,
            GGP_ModuleID__VehSet__Transport_Mode = 0x4F06,
            GGP_ModuleID__VehSet__Aero_Mode = 0x4F07,
            
            GGP_ModuleID__VehStatus__Key_Position = 0x6000,
            GGP_ModuleID__VehStatus__RAP = 0x6001,
            GGP_ModuleID__VehStatus__Parking_Brake = 0x6002,
            GGP_ModuleID__VehStatus__Illumination = 0x6003,
            GGP_ModuleID__VehStatus__Transmission_Gear = 0x6004,
            GGP_ModuleID__VehStatus__Speed = 0x6005,
            GGP_ModuleID__VehStatus__Turn_Signal = 0x6006,
            GGP_ModuleID__VehStatus__Park_Sense_Chime = 0x6007,
            GGP_ModuleID__VehStatus__SWC_Button = 0x6008,
            GGP_ModuleID__VehStatus__Bezel_Button = 0x6009,
            GGP_ModuleID__VehStatus__Vehicle_Button = 0x600A,
            GGP_ModuleID__VehStatus__OEDiag = 0x600B,
            GGP_ModuleID__VehStatus__Lane_Sense_Chime = 0x600C,
            GGP_ModuleID__VehStatus__Blind_Spot_Chime = 0x600D,
            GGP_ModuleID__VehStatus__Rear_Park_Sense_Zone_Distance = 0x600E,
            GGP_ModuleID__VehStatus__Front_Park_Sense_Zone_Distance = 0x600F,
            GGP_ModuleID__VehStatus__Side_Park_Sense_Zone_Distance = 0x6010,

            GGP_ModuleID__HVAC__Power = 0x8000,
            GGP_ModuleID__HVAC__Rear_Power = 0x8001,
            GGP_ModuleID__HVAC__Temperature = 0x8002,
            GGP_ModuleID__HVAC__Driver_Temperature = 0x8003,
            GGP_ModuleID__HVAC__Passenger_Temperature = 0x8004,
            GGP_ModuleID__HVAC__Rear_Temperature = 0x8005,
            GGP_ModuleID__HVAC__Fan_Mode = 0x8006,
            GGP_ModuleID__HVAC__Rear_Fan_Mode = 0x8007,
            GGP_ModuleID__HVAC__Fan_Speed = 0x8008,
            GGP_ModuleID__HVAC__Rear_Fan_Speed = 0x8009,
            GGP_ModuleID__HVAC__Auto_Climate = 0x800A,
            GGP_ModuleID__HVAC__Rear_Auto_Climate = 0x800B,
            GGP_ModuleID__HVAC__AC_Mode = 0x800C,
            GGP_ModuleID__HVAC__MAX_AC_Mode = 0x800D,
            GGP_ModuleID__HVAC__Recirculate = 0x800E,
            GGP_ModuleID__HVAC__Front_Defrost = 0x800F,
            GGP_ModuleID__HVAC__Rear_Defrost = 0x8010,
            GGP_ModuleID__HVAC__Sync_Temperature = 0x8011,
            GGP_ModuleID__HVAC__Rear_Zone_Lock = 0x8012,
            GGP_ModuleID__HVAC__Heated_Wheel = 0x8013,
            GGP_ModuleID__HVAC__Heated_Driver_Seat = 0x8014,
            GGP_ModuleID__HVAC__Heated_Passenger_Seat = 0x8015,
            GGP_ModuleID__HVAC__Ventilated_Driver_Seat = 0x8016,
            GGP_ModuleID__HVAC__Ventilated_Passenger_Seat = 0x8017,
            GGP_ModuleID__HVAC__Dual_Zone = 0x8018,
            GGP_ModuleID__HVAC__MAX_Defrost = 0x8019,

            GGP_ModuleID__VehControls__Rear_Head_Rest_Fold = 0xA000,
            GGP_ModuleID__VehControls__Rear_Sunshade = 0xA001,
            GGP_ModuleID__VehControls__Auto_Start_Stop = 0xA002,
            GGP_ModuleID__VehControls__Eco_Mode = 0xA003,
            GGP_ModuleID__VehControls__Traction_Control = 0xA004,
            GGP_ModuleID__VehControls__Sport_Mode = 0xA005,
            GGP_ModuleID__VehControls__Park_Assist = 0xA006,
            GGP_ModuleID__VehControls__Collision_Warning = 0xA007,
            GGP_ModuleID__VehControls__Lane_Assist = 0xA008,
            GGP_ModuleID__VehControls__Parallel_Park_Assist = 0xA009,
            GGP_ModuleID__VehControls__OE_Camera_System = 0xA00A,
            GGP_ModuleID__VehControls__Massaging_Chairs = 0xA00B,

            GGP_ModuleID__Infotainment__Volume = 0xB000,
            GGP_ModuleID__Infotainment__Fade = 0xB001,
            GGP_ModuleID__Infotainment__Balance = 0xB002,
            GGP_ModuleID__Infotainment__EQ_Treble = 0xB003,
            GGP_ModuleID__Infotainment__EQ_Midrange = 0xB004,
            GGP_ModuleID__Infotainment__EQ_Bass = 0xB005,
            GGP_ModuleID__Infotainment__Surround_Mode = 0xB006,
            GGP_ModuleID__Infotainment__Speed_Compensated_Volume = 0xB007,

            GGP_ModuleID__J1979__DTC = 0xC000,
            GGP_ModuleID__J1979__Engine_Calculated_Load = 0xC001,
            GGP_ModuleID__J1979__Engine_Coolant_Temp = 0xC002,
            GGP_ModuleID__J1979__Fuel_Pressure = 0xC003,
            GGP_ModuleID__J1979__Intake_Manifold_Pressure = 0xC004,
            GGP_ModuleID__J1979__RPM = 0xC005,
            GGP_ModuleID__J1979__Speed = 0xC006,
            GGP_ModuleID__J1979__Timing_Advance = 0xC007,
            GGP_ModuleID__J1979__Intake_Air_Temperature = 0xC008,
            GGP_ModuleID__J1979__MAF_Air_Flow_Rate = 0xC009,
            GGP_ModuleID__J1979__Fuel_Level = 0xC00A,
            GGP_ModuleID__J1979__Battery_Voltage = 0xC00B,
            GGP_ModuleID__J1979__Fuel_Air_Ratio = 0xC00C,
            GGP_ModuleID__J1979__Ambient_Air_Temperature = 0xC00D,
            GGP_ModuleID__J1979__Throttle_Plate_Position = 0xC00E,
            GGP_ModuleID__J1979__Throttle_Pedel_Posiiton = 0xC00F,
            GGP_ModuleID__J1979__Engine_Oil_Temperature = 0xC010,
            GGP_ModuleID__J1979__Engine_Fuel_Rate = 0xC011,
            GGP_ModuleID__J1979__Exhaust_Gas_Temp = 0xC012,
            GGP_ModuleID__J1979__Turbocharger_RPM = 0xC013,

            GGP_ModuleID__J1979__Combined_Data = 0xC200
        }

        /// <summary>
        /// Keys callers use to pick a group in GetSettings and SetSetting. Each appears once in
        /// StaticSettingsGroup. They equal the group's availability bit for every group except
        /// J1979, whose bit is 15, but the code never uses a key as a bit number.
        /// </summary>
        public enum Group_Key_Enum : int
        {
            TELEMATICS = 0,
            INFOTAINMENT = 1,
            VEH_CONTROLS = 2,
            VEH_STATUS = 3,
            IUO = 4,
            HVAC = 5,
            VEHICLE_SETTINGS = 6,
            CAMERA_SETTINGS = 7,
            J1979 = 8

        }

        /// <summary>
        /// Stored per setting and copied to GGP_Setting.type. No code in this class branches on it.
        /// </summary>
        public enum Setting_Type : int
        {
            DropDown = 0,
            Value = 1,
            RadioButtons = 2,
            Slider = 3,
            OnOffButton = 4,
            ToggleButton = 5
        }

    }

}
