using System;
using System.Collections.Generic;
using System.Windows.Threading;
using USB;

namespace Arrti
{
    /// <summary>
    /// Keeps which modules an Arrti interface reports and the last values of each. Packets go both
    /// ways as byte 0 0xAA, bytes 1 to 3 zero, byte 4 the module's number, byte 5 the count n of
    /// data bytes and bytes 6 on the data.
    /// </summary>
    public class ArrtiDevice
    {
        private const byte PACKET_ID = 0xAA;
        private ArrtiUpdate UpdateDel;
        private DispatcherTimer UpdateTimer;
        /// <summary>
        /// This is null until the first MasterControl report and after a not-running report.
        /// </summary>
        private ArrtiModules[] AvailableModules;
        /// <summary>
        /// Indexed by module number. Whole arrays are swapped in, so a reader on another thread
        /// sees either the old values or the new ones.
        /// </summary>
        private byte[][] ModuleValues = new byte[8][];

        /// <summary>
        /// Configure matches side buttons against these labels and maps a label back by trying
        /// every key from 0 to Count-1, so every module has one and the keys have no gap.
        /// </summary>
        public Dictionary<ArrtiModules, string> ArrtiModulesDict = new Dictionary<ArrtiModules, string>
        {
            { ArrtiModules.MasterControl, "System" },
            { ArrtiModules.InterfaceUserOptions, "Interface User Options" },
            { ArrtiModules.Infotainment, "Infotainment" },
            { ArrtiModules.HVAC, "HVAC" },
            { ArrtiModules.VehicleSettings, "Vehicle Settings" },
            { ArrtiModules.SWC, "SWC" },
            { ArrtiModules.Diagnostics, "Diagnostics" },
            { ArrtiModules.DriverAssistance, "Driver Assistance" },
        };

        public ArrtiDevice()
        {
            // As in GGPDevice, Tick runs on the constructing thread's dispatcher, and the handler
            // stops the timer so each burst of packets gives one notification.
            UpdateTimer = new DispatcherTimer();
            UpdateTimer.Interval = TimeSpan.FromMilliseconds(500);
            UpdateTimer.Tick += (s, ev) =>
            {
                UpdateTimer.Stop();
                if (UpdateDel != null)
                {
                    UpdateDel();
                }
            };

            if (UsbComm.IsConnected())
            {
                SetValue(ArrtiModules.MasterControl, 1, null);
            }

            UsbComm.AddDelegate(ReceiveData);
        }

        public delegate void ArrtiUpdate();
        public void AddDelegate(ArrtiUpdate del)
        {
            UpdateDel += del;
        }

        /// <summary>
        /// Type 0x00 carries module state in byte 0 and type 0x01 a packet.
        /// </summary>
        private void ReceiveData(byte type, byte[] inData)
        {
            if (type == 0x00)
            {
                if (inData[0] > 0)
                {
                    // As GGPDevice does, a module in recovery or being updated is not queried.
                    if (!RadioPRO.Pages.Updater.GetRecoveryMode() && !RadioPRO.Pages.Updater.staticUpdateInProgress())
                    {
                        SetValue(ArrtiModules.MasterControl, 1, null);
                    }
                }
                else
                {
                    AvailableModules = null;
                    ModuleValues = new byte[8][];
                }
            }
            else if (type == 0x01)
            {
                if (inData[0] != PACKET_ID)
                {
                    return;
                }
                ArrtiModules module = (ArrtiModules)inData[4];
                if (module == ArrtiModules.MasterControl)
                {
                    // Data byte 0 is a bitmap: bit i set means module i is available.
                    List<ArrtiModules> modules = new List<ArrtiModules>();
                    for (int i = 0; i < 8; i++)
                    {
                        if ((inData[6] & (1 << i)) > 0)
                        {
                            modules.Add((ArrtiModules)i);
                        }
                    }
                    AvailableModules = modules.ToArray();
                }
                else if (ArrtiModulesDict.ContainsKey(module))
                {
                    byte[] values = new byte[inData[5]];
                    Array.Copy(inData, 6, values, 0, values.Length);
                    ModuleValues[(int)module] = values;
                }
                else
                {
                    return;
                }

                // Restarted on each accepted packet, so listeners fire 500 ms after a burst.
                UpdateTimer.Stop();
                UpdateTimer.Start();
            }
        }

        /// <summary>
        /// The available modules in number order, or null before the first report.
        /// </summary>
        public ArrtiModules[] GetAvailableConfigs()
        {
            return AvailableModules;
        }

        /// <summary>
        /// The module's last reported data bytes, or null when it has reported none.
        /// </summary>
        public byte[] GetValues(ArrtiModules module)
        {
            return ModuleValues[(int)module];
        }

        /// <summary>
        /// Sends the value's low byte followed by data (null: none) to the module. Value 1 to
        /// MasterControl asks the interface to report its modules again.
        /// </summary>
        public void SetValue(ArrtiModules module, int value, byte[] data)
        {
            int count = 1 + (data == null ? 0 : data.Length);
            byte[] packet = new byte[6 + count];
            packet[0] = PACKET_ID;
            packet[4] = (byte)module;
            packet[5] = (byte)count;
            packet[6] = (byte)value;
            if (data != null)
            {
                Array.Copy(data, 0, packet, 7, data.Length);
            }
            UsbComm.Send(packet);
        }

        /// <summary>
        /// The numbers are those of Configure.Pages and go on the wire in byte 4.
        /// </summary>
        public enum ArrtiModules : int
        {
            MasterControl = 0,
            InterfaceUserOptions = 1,
            Infotainment = 2,
            HVAC = 3,
            VehicleSettings = 4,
            SWC = 5,
            Diagnostics = 6,
            DriverAssistance = 7,
        }
    }
}
