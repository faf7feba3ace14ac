using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;


namespace USB
{
    /// <summary>
    /// Wraps one HID device chosen by vendor and product id. Only the detect methods and
    /// forceDisconnect set the connection state. writeData checks that state, while readData and
    /// getSerialNumber only check that usbDriver is set.
    /// </summary>
    class USBHID
    {

        private const int MAX_PKT_SZ = 64;
        /// <summary>
        /// One leading zero byte is written before the 64 payload bytes, so each write is 65 bytes.
        /// </summary>
        private const int TX_MAX_PKT_SZ = 64 + 1;
        /// <summary>
        /// Payload room in a command packet is 64 bytes minus the command and length bytes, so 62.
        /// </summary>
        public const int MAX_DATA_SZ = MAX_PKT_SZ - 2;

        #region Global Variables
        /// <summary>
        /// Enumeration index of the selected device. A value from getDeviceList or
        /// detectNumberOfDevices can be passed to detectDevice(int).
        /// </summary>
        public int deviceNumber;
        public string uid;
        // string for vendor id
        String vendorID;
        // string for product id
        String productID;
        // boolean to store state of device connection
        bool deviceState;
        string devicePath;
        USBDriver usbDriver;
        // Error codes for the driver
       const int ERROR_NOT_SUPPORTED = 50;
       const int ERROR_INSUFFICIENT_BUFFER = 122;
        static int METHOD_BUFFERED = 0;
        static int FILE_ANY_ACCESS = 0;
        static int FILE_DEVICE_HAL = 0X00000101;// Define for CTL_CODE API
        #endregion Global Variables

        #region Constructor
        /* The function creates an instance of USB driver and sets VID and PID in local variables.  
          */
        public USBHID(string VID, string PID)
        {

            // This constructor does not search, so the connection state stays false until a detect
            // method succeeds.
            vendorID = VID;
            productID = PID;

            usbDriver = new USBDriver();

        }

        /// <summary>
        /// The search runs at once. Check getConnectionState afterwards, since a constructor cannot
        /// report that no device with this serial was found.
        /// </summary>
        public USBHID(string VID, string PID, string serial)
        {
            vendorID = VID;
            productID = PID;

            usbDriver = new USBDriver();

            detectDevice(VID, PID, serial);

        }

        /// <summary>
        /// Opens the device at this enumeration index without checking its ids, as
        /// detectDevice(int) does.
        /// </summary>
        public USBHID(string VID, string PID, int deviceNumber)
        {
            vendorID = VID;
            productID = PID;

            usbDriver = new USBDriver();

            detectDevice(deviceNumber);
        }

        /// <summary>
        /// Static, so it lists devices without an instance by using its own USBDriver. Both lists
        /// are optional (null is skipped) and are appended to, not cleared. Returns the number of
        /// matches.
        /// </summary>
        public static int getDeviceList(string vid, string pid, List<int> deviceList, List<string> deviceUid)
        {
            int found = 0;

            USBDriver usbDriver = new USBDriver();

            usbDriver.CT_HidGuid();

            usbDriver.CT_SetupDiGetClassDevs();

            int NoMoreItems = -1;
            int i = 0;
            int requiredSize = 0;
            int length = 0;

            // Enumeration stops once the enumerate call returns 0 for an index.
            while (NoMoreItems != 0)
            {
                NoMoreItems = usbDriver.CT_SetupDiEnumDeviceInterfaces(i);
                usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, 0);

                length = requiredSize;
                usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

                string strFind = vid + "&" + pid;
                // The search is case-sensitive and a match at position 0 is not counted, so vid
                // and pid must be written as they appear inside the device path.
                if (usbDriver.DevicePathName.IndexOf(strFind) > 0)
                {
                    if (deviceList != null)
                    {
                        deviceList.Add(i);
                    }

                    if (deviceUid != null)
                    {
                        // The next steps crop the device path to get the unique ID that is unique to the device and doesn't change
                        int j = usbDriver.DevicePathName.IndexOf('&', usbDriver.DevicePathName.IndexOf('&') + 1) + 1;
                        // j is just past the second '&' and k is the third '&'. For "a&b&c1d2&e"
                        // the uid is "c1d2". If no third '&' follows, k is -1 and Substring throws
                        // ArgumentOutOfRangeException.
                        int k = usbDriver.DevicePathName.IndexOf('&', j);
                        deviceUid.Add(usbDriver.DevicePathName.Substring(j, (k - j)));
                    }

                    found++;
                }

                i++;
            }

            usbDriver = null;

            return found;

        }

        /// <summary>
        /// Function loops through the VID and PID passed and finds which device number contains that key in its device path
        /// </summary>
        /// <param name="VID"></param>
        /// <param name="PID"></param>
        /// <returns></returns>
        public int detectNumberOfDevices(string VID, string PID, List<string> serialList, List<int> deviceNumberList)
        {
            // Uses the VID and PID arguments, not the fields. Both lists are cleared first. Each
            // match then adds one serial and one enumeration index, in the same order.
            // deviceNumber and devicePath end at the last match, and every handle opened here is
            // closed again.
            int count = 0;
            deviceNumber = 0;
            devicePath = string.Empty;

            usbDriver.CT_HidGuid();

            //gets handle with the GUID for device with vendor id and device id
            usbDriver.CT_SetupDiGetClassDevs();

            int noMoreItems = -1;
            int idx = 0;
            int length = 0;
            int requiredSize = 0;

            serialList.Clear();
            deviceNumberList.Clear();
            while (noMoreItems != 0)
            {
                //obtains the handle for device info with index via function call below
                noMoreItems = usbDriver.CT_SetupDiEnumDeviceInterfaces(idx);
                //sets the required size
                usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, 0);
                //assigns length from required size
                length = requiredSize;
                //gets the unique path for this device
                usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);
                string strFind = VID + "&" + PID;
                Console.WriteLine("{0}", usbDriver.DevicePathName);

                //find if the vendor id matches      
                if (usbDriver.DevicePathName.IndexOf(strFind) > 0)
                {

                    count++;
                    deviceNumber = idx;
                    devicePath = usbDriver.DevicePathName;

                    usbDriver.CT_SetupDiEnumDeviceInterfaces(deviceNumber);
                    //gets the device path required size
                    length = 0;
                    requiredSize = 0;
                    usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, length);
                    //inputs the required size to function
                    usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

                    // This opens the saved devicePath, so the zero-length re-query above does not
                    // change which device is opened.
                    usbDriver.CT_CreateFile(devicePath);
                    //retrieve the pointer    
                    IntPtr answer = Marshal.AllocHGlobal(126);
                    // A zero first character makes the buffer read as an empty string if the
                    // serial call writes nothing. 126 bytes hold 63 UTF-16 characters, terminator
                    // included.
                    Marshal.WriteInt16(answer, 0);
                    usbDriver.CT__HidD_GetSerialNumberString(usbDriver.HidHandle, answer, 126);

                    //get serial number from the answer pointer
                    string serialReceived = Marshal.PtrToStringAuto(answer);
                    Marshal.FreeHGlobal(answer);

                    Console.WriteLine(serialReceived);
                    //add the device to the serial list

                    serialList.Add(serialReceived);
                    deviceNumberList.Add(idx);

                    usbDriver.CT_CloseHandle(usbDriver.HidHandle);
                }

                //go to the next device index
                idx++;
            }

            // This equals the number of matches, since each match adds one serial.
            return serialList.Count;

        }

        #endregion Constructor

        #region detectDevice
        /* Function searches connected HID compliant USB devices for device with same VID and PID as provided in USBHID instance creation
         * VID and PID are stored in USBDriver instance variables.
         * Returns
         * false - if device not found
         * true - if device is found
         */

        public bool detectDevice(int deviceNumber)
        {

            // The index is not checked against vendorID and productID; it should come from
            // getDeviceList or detectNumberOfDevices. The handle is opened and the state set true
            // without checking either, so this overload always returns true.
            devicePath = string.Empty;
            // Call GUID to get device's path
            usbDriver.CT_HidGuid();

            //gets handle with the GUID for device with vendor id and device id
            usbDriver.CT_SetupDiGetClassDevs();

            int length = 0;
            int requiredSize = 0;

            //obtains the handle for device info with index via function call below
            usbDriver.CT_SetupDiEnumDeviceInterfaces(deviceNumber);
            //sets the required size
            usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, 0);
            //assigns length from required size
            length = requiredSize;
            //gets the unique path for this device
            usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

            this.deviceNumber = deviceNumber;
            devicePath = usbDriver.DevicePathName;


            usbDriver.CT_SetupDiEnumDeviceInterfaces(deviceNumber);
            //gets the device path required size
            length = 0;
            requiredSize = 0;
            usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, length);
            //inputs the required size to function
            usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

            usbDriver.CT_CreateFile(devicePath);


            int j = devicePath.IndexOf('&', devicePath.IndexOf('&') + 1) + 1;
            int k = devicePath.IndexOf('&', j);
            // Same uid rule as getDeviceList: the text between the second and third '&'.
            uid = devicePath.Substring(j, (k - j));

            setConnectionState(true);

            return deviceState;
        }

        /// <summary>
        /// Reads from the handle opened by the last detect call. After forceDisconnect usbDriver is
        /// null, and the zeroed buffer makes this return an empty string.
        /// </summary>
        public string getSerialNumber() 
        {
            //retrieve the pointer    
            IntPtr answer = Marshal.AllocHGlobal(126);
            Marshal.WriteInt16(answer, 0);
            if (usbDriver != null)
                usbDriver.CT__HidD_GetSerialNumberString(usbDriver.HidHandle, answer, 126);

            //get serial number from the answer pointer
            string serial = Marshal.PtrToStringAuto(answer);
            Marshal.FreeHGlobal(answer);
            return serial;
        }
        public bool detectDevice(string VID, string PID, string serial)
        {
            // Matching uses vendorID and productID from the constructor, then the serial.
            bool found = false;
            deviceNumber = 0;
            devicePath = string.Empty;

            usbDriver.CT_HidGuid();

            //gets handle with the GUID for device with vendor id and device id
            usbDriver.CT_SetupDiGetClassDevs();

            int noMoreItems = -1;
            int idx = 0;
           int length = 0;
            int requiredSize = 0;

            while (noMoreItems != 0)
            {
                //obtains the handle for device info with index via function call below
                noMoreItems = usbDriver.CT_SetupDiEnumDeviceInterfaces(idx);
                //sets the required size
                usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, 0);
                //assigns length from required size
                length = requiredSize;
                //gets the unique path for this device
                usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);
                string strFind = vendorID + "&" + productID;
                Console.WriteLine("{0}", usbDriver.DevicePathName);

                //find if the vendor id matches      
                if (usbDriver.DevicePathName.IndexOf(strFind) > 0)
                {

                    deviceNumber = idx;
                    devicePath = usbDriver.DevicePathName;

                    usbDriver.CT_SetupDiEnumDeviceInterfaces(deviceNumber);
                    //gets the device path required size
                    length = 0;
                    requiredSize = 0;
                    usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, length);
                    //inputs the required size to function
                    usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

                    usbDriver.CT_CreateFile(devicePath);
                    //retrieve the pointer    
                    IntPtr answer = Marshal.AllocHGlobal(126);
                    Marshal.WriteInt16(answer, 0);
                    usbDriver.CT__HidD_GetSerialNumberString(usbDriver.HidHandle, answer, 126);

                    //get serial number from the answer pointer
                    string serialReceived = Marshal.PtrToStringAuto(answer);
                    Marshal.FreeHGlobal(answer);

                    Console.WriteLine(serialReceived);
                    //check if the device has the requested serial
                    if (serialReceived.Contains(serial))
                    {
                        // Contains is a substring test, so "12" also matches a serial "A123". An
                        // empty serial matches the first device, and a null serial throws
                        // ArgumentNullException. The matching device's handle stays open for later
                        // reads and writes.
                        found = true;
                        break;
                    }

                    // Handles of devices with another serial are closed before moving on.
                    usbDriver.CT_CloseHandle(usbDriver.HidHandle);
                    Console.WriteLine("Closed file handle");


                }

                //go to the next device index
                idx++;
            }

            // If no serial matched, the state is false while deviceNumber and devicePath still
            // name the last id match, whose handle was closed.
            setConnectionState(found);

            return deviceState;
        }

        /// <summary>
        /// Opens the first device whose path holds vendorID&amp;productID and keeps its handle
        /// open; its serial is only printed. writeData calls this to reconnect after a failed
        /// write.
        /// </summary>
        public bool detectDevice()
        {

            deviceNumber = 0;
            devicePath = string.Empty;
            // Call GUID to get device's path
            usbDriver.CT_HidGuid();

            //gets handle with the GUID for device with vendor id and device id
            usbDriver.CT_SetupDiGetClassDevs();

            bool found = false;
            int noMoreItems = -1;
            int idx = 0;
            int length = 0;
            int requiredSize = 0;

            while (noMoreItems != 0)
            {
                //obtains the handle for device info with index via function call below
                noMoreItems = usbDriver.CT_SetupDiEnumDeviceInterfaces(idx);
                //sets the required size
                usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, 0);
                //assigns length from required size
                length = requiredSize;
                //gets the unique path for this device
                usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);
                string strFind = vendorID + "&" + productID;
                //find if the vendor id matches      
                if (usbDriver.DevicePathName.IndexOf(strFind) > 0)
                {

                    {
                        deviceNumber = idx;
                        devicePath = usbDriver.DevicePathName;
                        found = true;


                        usbDriver.CT_SetupDiEnumDeviceInterfaces(deviceNumber);
                        //gets the device path required size
                        length = 0;
                        requiredSize = 0;
                        usbDriver.CT_SetupDiGetDeviceInterfaceDetail(ref requiredSize, length);
                        //inputs the required size to function
                        usbDriver.CT_SetupDiGetDeviceInterfaceDetailx(ref requiredSize, length);

                        usbDriver.CT_CreateFile(devicePath);
                        //retrieve the pointer    
                        IntPtr answer = Marshal.AllocHGlobal(126);
                        Marshal.WriteInt16(answer, 0);
                        usbDriver.CT__HidD_GetSerialNumberString(usbDriver.HidHandle, answer, 126);
                        //get serial number from the answer pointer
                        Console.WriteLine(Marshal.PtrToStringAuto(answer));
                        Marshal.FreeHGlobal(answer);
                        break;
                    }
                }

                //go to the next device index
                idx++;
            }

            //Is found variable is used instead of initial state
            setConnectionState(found);



            return deviceState;
        }

        /// <summary>
        /// Closes the handle a successful detect left open. After this, readData returns null,
        /// getSerialNumber returns an empty string and writeData returns false. The detect methods
        /// dereference usbDriver and throw NullReferenceException, so a new USBHID is needed to
        /// reconnect.
        /// </summary>
        public void forceDisconnect()
        {
            if (getConnectionState())
            {
                usbDriver.CT_CloseHandle(usbDriver.HidHandle);
            }
            setConnectionState(false);
            usbDriver = null;

        }
        #endregion detectdevice

        #region setConnectionState

        /* Function used to set device connection state.
         */

        private void setConnectionState(bool state)
        {
            deviceState = state;
        }

        /* Function used to get device connection state.
        */

        public bool getConnectionState()
        {
            return deviceState;
        }

        #endregion setConnectionState

        #region writeData

        /* Function writes the given bytes to the device in packets of the transmit packet size.
         */
        public bool writeData(byte[] bDataToWrite)
        {
            // Data goes out in writes of one zero byte plus 64 payload bytes, and the last write
            // is padded with zeros. For 70 bytes that is two writes, the second holding 6 bytes
            // and 58 zeros. The result reflects only the last write. An empty array sends nothing
            // and returns false.
            bool status = false;

            if (getConnectionState())
            {


                try
                {
                    int i = 0;
                    while (i < bDataToWrite.Length)
                    {
                        byte[] data = new byte[TX_MAX_PKT_SZ];

                        data[0] = 0;

                        for (int m = 1; m < data.Length; m++)
                        {
                            // Begin to fill the USB packet up to the buffer byte size
                            if (i < bDataToWrite.Length) // Only fill as long as you are inside the byte[] length
                            {
                                data[m] = bDataToWrite[i];
                                i++;
                            }
                            else // Once the length of the byte[] is reached, the remaining packet is filled with 0's
                            {
                                data[m] = 0;
                            }
                        }

                        int nBytesWritten = 0;
                        int writeStatus = usbDriver.CT_WriteFile(usbDriver.HidHandle, ref data[0], data.Length, ref nBytesWritten, 0);
                        // A -1 from the write closes the handle and starts a fresh search for the
                        // first matching device. This packet still counts as failed.
                        if (writeStatus == -1)
                        {
                            usbDriver.CT_CloseHandle(usbDriver.HidHandle);
                            detectDevice();
                        }
                        status = writeStatus > 0;
                    }
                }

                catch (AccessViolationException e)
                {
                    Console.WriteLine("AccessViolationException", e);
                    status = false;
                }
            }
            else
            {
                Console.WriteLine("Not connected");
                status = false;
            }
            return status;
        }
        #endregion writeData

        #region readData
        /* Function to read returned data from hardware
         */

        public byte[] readData(int length)
        {
            // Returns null once forceDisconnect has cleared usbDriver.
            if (usbDriver != null)
            {
                return usbDriver.CT_ReadFile(length);
            }
            return null;
        }

        #endregion readData
        /// <summary>
        /// Sends one 64-byte packet laid out as command, length, data, and reads one reply when
        /// recLength &gt; 0. Returns 1 on success and -1 otherwise. With sendCmd 0 nothing is
        /// written, so no reply is read and the result is -1. sendData must hold sendLength bytes
        /// and recData recLength bytes.
        /// </summary>
        public int sendRecieveHID(byte sendCmd, byte[] sendData, UInt16 sendLength, byte recCmd, byte[] recData, UInt16 recLength)
        {
            bool response = false;

            byte[] arrPackets = Enumerable.Repeat((byte)0, MAX_PKT_SZ).ToArray();
            if (sendCmd != 0)
            {
                //clear response packet
                arrPackets[0] = sendCmd;
                // The length byte is capped at 62 (MAX_DATA_SZ), the room left after the command
                // and length bytes, and so is the data copied after it.
                arrPackets[1] = sendLength > MAX_DATA_SZ ? (byte)MAX_DATA_SZ : (byte)sendLength;
                //add the data to be sent to the packet
                if (sendLength > 0)
                    System.Array.Copy(sendData, 0, arrPackets, 2, arrPackets[1]);
                //write the packet to AM12
                response = writeData(arrPackets);
            }

            // With recLength 0, a successful write returns 1 without reading.
            if ((recLength > 0) & (response))
            {
                response = false;
                //initialize the read packet
                arrPackets = readData(MAX_PKT_SZ);
                //check if data read from AM12 may contain not-null values
                if (arrPackets != null)
                {
                    //check the command and length values match
                    if ((arrPackets[2] == recLength) && (arrPackets[1] == recCmd))
                    {

                        // Replies carry one byte before the command, so the command is at 1, the
                        // length at 2 and data from 3. With recLength 4, bytes 3 to 6 go to
                        // recData[0..3]. A 64-byte read leaves room for at most 61 data bytes.
                        System.Array.Copy(arrPackets, 3, recData, 0, recLength);
                        response = true;
                    }
                    else
                    {

                        Console.WriteLine("cmd mismatch exp {0} rec {1}", recCmd, arrPackets[1]);
                        response = false;

                        Console.WriteLine("length mismatch exp {0} rec {1}", recLength, arrPackets[2]);
                        response = false;
                    }
                }
                else
                {
                    Console.WriteLine("Null read");
                    response = false;
                }
            }

            if (response == false)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

    }
}
