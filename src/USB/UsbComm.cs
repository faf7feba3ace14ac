using System;
using System.Threading;
using System.ComponentModel;
using System.Windows;
using System.Collections.Concurrent;

namespace USB
{
    internal class UsbComm
    {
        private const string VID = "vid_1234";
        private const string PID_0006 = "pid_0006"; // RevA HID device
        private const string PID_0007 = "pid_0007"; // RevB HID device
        private const string PID_0106 = "pid_0106"; // RevC HID device
        private const string PID_0107 = "pid_0107"; // RevD HID device
        private const string PID_000A = "pid_000a";
        private const string PID_000C = "pid_000c"; // Bootloader device
        private static USBHID usbConn_0006 = new USBHID(VID, PID_0006);
        private static USBHID usbConn_0007 = new USBHID(VID, PID_0007);
        private static USBHID usbConn_0106 = new USBHID(VID, PID_0106);
        private static USBHID usbConn_0107 = new USBHID(VID, PID_0107);
        private static USBHID usbConn_000A = new USBHID(VID, PID_000A);
        private static USBHID usbConn_000C = new USBHID(VID, PID_000C);

        
        private static BackgroundWorker ReceiveWorker;
        private static BackgroundWorker TransmiterWorker;
        private static ConcurrentQueue<byte[]> TxMsgArrayQue = new ConcurrentQueue<byte[]>();
        private ConcurrentQueue<byte[]> rxQueue;
        public delegate void UsbUpdate(byte type, byte[] data);
        static UsbUpdate UpdateDel;


        public UsbComm(UsbUpdate del) : this()
        {
            // UpdateDel is static, so every instance adds to one shared list. Listeners stay
            // registered after the instance is gone until RemoveDelegate is called.
            UpdateDel += del;
        }
        public UsbComm()
        {

        }

        /// <summary>
        /// The first connected object among 000C, 0006, 0007, 0106 and 0107 handles the exchange,
        /// in that order. Otherwise it goes to the 000A object, whatever that object's state.
        /// </summary>
        public static int SendReceive(byte sendCmd, byte[] sendData, ushort sendLength, byte recCmd, byte[] recData, ushort recLength)
        {
            if (usbConn_000C.getConnectionState()) // BOOTLOADER
            {
                return usbConn_000C.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
            }
            else if (usbConn_0006.getConnectionState())
            {
                return usbConn_0006.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
            }
            else if (usbConn_0007.getConnectionState())
            {
                return usbConn_0007.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
            }
            else if (usbConn_0106.getConnectionState())
            {
                return usbConn_0106.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
            }
            else if (usbConn_0107.getConnectionState())
            {
                return usbConn_0107.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
            }
            // assume to be 000A connected device.
            return usbConn_000A.sendRecieveHID(sendCmd, sendData, sendLength, recCmd, recData, recLength);
        }

        public static bool CheckForConnection()
        {
            int iVal = 0;
            bool rtnVal = false;

            // Scan for devices. It goes in order of priority if several are detected at the same time.

            // PID_000A
            iVal = USBHID.getDeviceList(VID, PID_000A, null, null);
            // All six objects are created when their fields are initialised and are only ever
            // replaced by new ones, so these checks pass unless a field is set to null elsewhere.
            if (usbConn_000A != null) // Check that USB object exists first
            {
                // A state change is either a connected object with no device listed (unplugged) or
                // a disconnected object with at least one device listed (plugged in). When neither
                // holds, the existing object and its workers are left untouched.
                if (usbConn_000A.getConnectionState() && iVal == 0 || !usbConn_000A.getConnectionState() && iVal > 0)
                {
                    // There is a state change.
                    if (usbConn_000A.getConnectionState() && iVal == 0)
                    {
                        System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 000A");
                    }
                    else if (!usbConn_000A.getConnectionState() && iVal > 0)
                    {
                        System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 000A");
                    }

                    // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                    usbConn_000A = new USBHID(VID, PID_000A);
                    usbConn_000A.detectDevice();
                    rtnVal = true; // return that a state change occurred
                    // Launch threads to handle receiving and sending USB
                    if (usbConn_000A.getConnectionState())
                    {
                        startTxRXThreads();
                    }
                }
            }

            // PID_000C
            if (iVal == 0)
            {                
                iVal = USBHID.getDeviceList(VID, PID_000C, null, null);
                if (usbConn_000C != null) // Check that USB object exists first
                {
                    if (usbConn_000C.getConnectionState() && iVal == 0 || !usbConn_000C.getConnectionState() && iVal > 0)
                    {
                        // There is a state change.
                        if (usbConn_000C.getConnectionState() && iVal == 0)
                        {
                            System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 000C");
                        }
                        else if (!usbConn_000C.getConnectionState() && iVal > 0)
                        {
                            System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 000C");
                        }

                        // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                        usbConn_000C = new USBHID(VID, PID_000C);
                        usbConn_000C.detectDevice();
                        rtnVal = true; // return that a state change occurred
                        // Launch threads to handle receiving and sending USB
                        if (usbConn_000C.getConnectionState())
                        {
                            startTxRXThreads();
                        }
                    }
                }
            }

            // PID_0006
            if (iVal == 0)
            {
                iVal = USBHID.getDeviceList(VID, PID_0006, null, null);
                if (usbConn_0006 != null) // Check that USB object exists first
                {
                    if (usbConn_0006.getConnectionState() && iVal == 0 || !usbConn_0006.getConnectionState() && iVal > 0)
                    {
                        // There is a state change.
                        if (usbConn_0006.getConnectionState() && iVal == 0)
                        {
                            System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 0006");
                        }
                        else if (!usbConn_0006.getConnectionState() && iVal > 0)
                        {
                            System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 0006");
                        }

                        // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                        usbConn_0006 = new USBHID(VID, PID_0006);
                        usbConn_0006.detectDevice();
                        rtnVal = true; // return that a state change occurred
                        // Launch threads to handle receiving and sending USB
                        if (usbConn_0006.getConnectionState())
                        {
                            startTxRXThreads();
                        }
                    }
                }
            }

            // PID_0007
            if (iVal == 0)
            {
                iVal = USBHID.getDeviceList(VID, PID_0007, null, null);
                if (usbConn_0007 != null) // Check that USB object exists first
                {
                    if (usbConn_0007.getConnectionState() && iVal == 0 || !usbConn_0007.getConnectionState() && iVal > 0)
                    {
                        // There is a state change.
                        if (usbConn_0007.getConnectionState() && iVal == 0)
                        {
                            System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 0007");
                        }
                        else if (!usbConn_0007.getConnectionState() && iVal > 0)
                        {
                            System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 0007");
                        }

                        // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                        usbConn_0007 = new USBHID(VID, PID_0007);
                        usbConn_0007.detectDevice();
                        rtnVal = true; // return that a state change occurred
                        // Launch threads to handle receiving and sending USB
                        if (usbConn_0007.getConnectionState())
                        {
                            startTxRXThreads();
                        }
                    }
                }
            }

            // PID_0106
            if (iVal == 0)
            {
                iVal = USBHID.getDeviceList(VID, PID_0106, null, null);
                if (usbConn_0106 != null) // Check that USB object exists first
                {
                    if (usbConn_0106.getConnectionState() && iVal == 0 || !usbConn_0106.getConnectionState() && iVal > 0)
                    {
                        // There is a state change.
                        if (usbConn_0106.getConnectionState() && iVal == 0)
                        {
                            System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 0106");
                        }
                        else if (!usbConn_0106.getConnectionState() && iVal > 0)
                        {
                            System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 0106");
                        }

                        // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                        usbConn_0106 = new USBHID(VID, PID_0106);
                        usbConn_0106.detectDevice();
                        rtnVal = true; // return that a state change occurred
                        // Launch threads to handle receiving and sending USB
                        if (usbConn_0106.getConnectionState())
                        {
                            startTxRXThreads();
                        }
                    }
                }
            }

            // PID_0107
            if (iVal == 0)
            {
                iVal = USBHID.getDeviceList(VID, PID_0107, null, null);
                if (usbConn_0107 != null) // Check that USB object exists first
                {
                    if (usbConn_0107.getConnectionState() && iVal == 0 || !usbConn_0107.getConnectionState() && iVal > 0)
                    {
                        // There is a state change.
                        if (usbConn_0107.getConnectionState() && iVal == 0)
                        {
                            System.Console.WriteLine("USB: Disconnect " + iVal.ToString() + " devices on PID 0107");
                        }
                        else if (!usbConn_0107.getConnectionState() && iVal > 0)
                        {
                            System.Console.WriteLine("USB: Connect " + iVal.ToString() + " devices on PID 0107");
                        }

                        // Found that re-using the USB connection object after a disconnect would cause the thread to get stuck and app would crash
                        usbConn_0107 = new USBHID(VID, PID_0107);
                        usbConn_0107.detectDevice();
                        rtnVal = true; // return that a state change occurred
                        // Launch threads to handle receiving and sending USB
                        if (usbConn_0107.getConnectionState())
                        {
                            startTxRXThreads();
                        }
                    }
                }
            }
            // Listeners get type 0 with one byte: the device count of the first PID that reported
            // any, or 0 when none did. The cast keeps only the low byte, so a count of 256 would
            // arrive as 0.
            if (UpdateDel != null)
            {
                // This runs on whichever thread called CheckForConnection. Type 1 packets from
                // ReceiveThread arrive on a worker thread, so WPF listeners must marshal to the
                // dispatcher before touching UI.
                UpdateDel(0, new byte[] { (byte)iVal });
            }
            return rtnVal;
        }
        private static void startTxRXThreads()
        {
            // Stop the workers of an earlier connection, so only one pair reads and writes. The old
            // receiver's Completed handler is taken off first: it would cancel the new transmitter.
            if (ReceiveWorker != null)
            {
                ReceiveWorker.RunWorkerCompleted -= ReceiveWorker_Completed;
                ReceiveWorker.CancelAsync();
                TransmiterWorker.CancelAsync();
            }
            // Launch thread to handle receiving USB           
            ReceiveWorker = new BackgroundWorker();
            ReceiveWorker.WorkerSupportsCancellation = true;
            ReceiveWorker.DoWork += new DoWorkEventHandler(ReceiveThread);
            // Run the Completed Event when the loop is stopped because USB was unplugged
            ReceiveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReceiveWorker_Completed);
            ReceiveWorker.RunWorkerAsync();

            // Launch thread to handle sending USB
            TransmiterWorker = new BackgroundWorker();
            TransmiterWorker.WorkerSupportsCancellation = true;
            TransmiterWorker.DoWork += new DoWorkEventHandler(TransmitThread);
            TransmiterWorker.RunWorkerAsync();
        }
        public static void forceDisconnect()
        {
            // If threads launched... kill them
            if (ReceiveWorker != null && ReceiveWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending. Each loop sees it at the top of its
                // next pass, so a blocking readData or writeData delays the actual stop.
                ReceiveWorker.CancelAsync();
            }
            if (TransmiterWorker != null && TransmiterWorker.IsBusy)
            {
                TransmiterWorker.CancelAsync();
            }

            usbConn_000A.forceDisconnect();
            usbConn_000C.forceDisconnect();
            usbConn_0006.forceDisconnect();
            usbConn_0007.forceDisconnect();
            usbConn_0106.forceDisconnect();
            usbConn_0107.forceDisconnect();
        }

        /// <summary>
        /// The priority order here differs from SendReceive and TransmitThread. Returns 0 when no
        /// object reports a connection.
        /// </summary>
        public static ushort GetConnectedPid()
        {
            if (usbConn_000A.getConnectionState())
            {
                return 0x000A;
            }
            else if (usbConn_0006.getConnectionState())
            {
                return 0x0006;
            }
            else if (usbConn_0007.getConnectionState())
            {
                return 0x0007;
            }
            else if (usbConn_000C.getConnectionState())
            {
                return 0x000C;
            }
            else if (usbConn_0106.getConnectionState())
            {
                return 0x0106;
            }
            else if (usbConn_0107.getConnectionState())
            {
                return 0x0107;
            }
            return 0;
        }
        public static bool Send(byte[] data)
        {
            bool rtnStat = false;
            // The caller's array is copied before queuing, so the caller may reuse or change its
            // buffer as soon as this returns. A null array throws here.
            byte[] newData = new byte[data.Length];
            Array.Copy(data, 0, newData, 0, data.Length);
            if (TxMsgArrayQue != null)
            {
                TxMsgArrayQue.Enqueue(newData);
                rtnStat = true;
            }

            return rtnStat;
        }
        /// <summary>
        /// True when any of the six objects reports connected, whatever the priority order used
        /// elsewhere.
        /// </summary>
        public static bool IsConnected()
        {
            return (usbConn_000A.getConnectionState() ||
                    usbConn_000C.getConnectionState() ||
                    usbConn_0006.getConnectionState() ||
                    usbConn_0007.getConnectionState() ||
                    usbConn_0106.getConnectionState() ||
                    usbConn_0107.getConnectionState());
        }
        public static void AddDelegate(UsbUpdate del)
        {
            UpdateDel += del;
        }
        public static void RemoveDelegate(UsbUpdate del)
        {
            UpdateDel -= del;
        }
        /// <summary>
        /// The transmitter goes to 000C first and the receiver reads from 000A first. When several
        /// objects report connected, the two threads can use different devices.
        /// </summary>
        static private void TransmitThread(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;

            int loopPeriod = 0;
            if (e.Argument != null)
            {
                // startTxRXThreads calls RunWorkerAsync without an argument, so loopPeriod stays
                // 0. Sleep(0) only yields the rest of the time slice between queue checks.
                loopPeriod = (int)e.Argument;
            }
            else
            {
                loopPeriod = 0;
            }
            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // A cancelled worker of an earlier connection may still be taking items, so only
                // an item that TryDequeue gives is written.
                byte[] data;
                if (TxMsgArrayQue.TryDequeue(out data))
                {
                    if (usbConn_000C.getConnectionState())
                    {
                        usbConn_000C.writeData(data);
                    }
                    else if (usbConn_0006.getConnectionState())
                    {
                        usbConn_0006.writeData(data);
                    }
                    else if (usbConn_0007.getConnectionState())
                    {
                        usbConn_0007.writeData(data);
                    }
                    else if (usbConn_0106.getConnectionState())
                    {
                        usbConn_0106.writeData(data);
                    }
                    else if (usbConn_0107.getConnectionState())
                    {
                        usbConn_0107.writeData(data);
                    }
                    else // assume to be 000A connected device.
                    {
                        usbConn_000A.writeData(data);
                    }
                }
                Thread.Sleep(loopPeriod);
            }
        }
        /// <summary>
        /// Any end of the receive loop also cancels the transmitter, so it never keeps writing
        /// without a reader.
        /// </summary>
        static private void ReceiveWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // If Receive Routine stops, stop the transmit thread.
            if (TransmiterWorker.IsBusy)
            {
                TransmiterWorker.CancelAsync();
            }
        }
        static private void ReceiveThread(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = sender as BackgroundWorker;
            byte[] rcvData_64b;
            while (true)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (usbConn_000A.getConnectionState())
                {
                    rcvData_64b = usbConn_000A.readData(64);
                }
                else if (usbConn_0006.getConnectionState())
                {
                    rcvData_64b = usbConn_0006.readData(64);
                }
                else if (usbConn_0007.getConnectionState())
                {
                    rcvData_64b = usbConn_0007.readData(64);
                }
                else if (usbConn_000C.getConnectionState())
                {
                    rcvData_64b = usbConn_000C.readData(64);
                }
                else if (usbConn_0106.getConnectionState())
                {
                    rcvData_64b = usbConn_0106.readData(64);
                }
                else if (usbConn_0107.getConnectionState())
                {
                    rcvData_64b = usbConn_0107.readData(64);
                }
                else
                {
                    // With no device connected, the loop sleeps 1 ms per pass and keeps checking
                    // until it is cancelled.
                    rcvData_64b = null;
                    Thread.Sleep(1);
                }

                if (rcvData_64b != null)
                {
                    byte cmd = 0;
                    // Packets whose first byte is 0xAA carry the command at offset 4; all other
                    // packets carry it at offset 1.
                    if (rcvData_64b[0] == 0xAA)
                    {
                        cmd = rcvData_64b[4];
                    }
                    else
                    {
                        cmd = rcvData_64b[1];
                    }
                    // Listeners get type 1 with the whole buffer returned by readData, not a copy.
                    // The list is read once, so a listener removed meanwhile can't leave it null.
                    UpdateDel?.Invoke(1, rcvData_64b);
                }
            }
        }
    }
}
