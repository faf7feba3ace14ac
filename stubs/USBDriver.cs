// STAND-IN, not the real driver: the real USBDriver wraps the Windows HID calls (setupapi, hid,
// kernel32) and can't be had here. This replacement holds only the members USBHID calls and moves
// reports through plain files. The folder named by the environment variable RADIOPRO_HID holds one
// subfolder per plugged-in device, enumerated in ordinal name order. A device folder holds:
//   path    its interface path on one line, e.g. \\?\hid#vid_1234&pid_000a#7&1a2b3c&0&0000#{...}
//   serial  its serial number (optional)
//   in      what the device sends: CT_ReadFile hands it on, in reads of the asked length
//   out     what the program writes: CT_WriteFile appends each whole report
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace USB
{
    class USBDriver
    {
        /// <summary>
        /// Appends from the program's threads go through one lock, so reports never interleave.
        /// </summary>
        private static readonly object FileLock = new object();
        private static int LastHandle = 0;
        private readonly object ReadLock = new object();

        private string[] DeviceFolders = new string[0];
        /// <summary>
        /// Each device's path, read once per enumeration: USBHID asks for it several times.
        /// </summary>
        private string[] DevicePaths = new string[0];
        private int EnumIndex = -1;
        private string OpenFolder;
        private long ReadOffset;

        public string DevicePathName = string.Empty;
        public int HidHandle = -1;

        public void CT_HidGuid()
        {
            // All devices here are HID devices, so there is no class to look up.
        }

        public void CT_SetupDiGetClassDevs()
        {
            string root = Environment.GetEnvironmentVariable("RADIOPRO_HID");
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
            {
                DeviceFolders = new string[0];
            }
            else
            {
                DeviceFolders = Directory.GetDirectories(root).OrderBy(d => d, StringComparer.Ordinal).ToArray();
            }
            DevicePaths = DeviceFolders.Select(d => Path.Combine(d, "path"))
                .Select(f => File.Exists(f) ? File.ReadAllLines(f).FirstOrDefault() ?? string.Empty : string.Empty)
                .ToArray();
        }

        /// <summary>
        /// Returns 0 when no device has this index.
        /// </summary>
        public int CT_SetupDiEnumDeviceInterfaces(int index)
        {
            EnumIndex = index;
            return (index >= 0 && index < DeviceFolders.Length) ? 1 : 0;
        }

        public void CT_SetupDiGetDeviceInterfaceDetail(ref int requiredSize, int size)
        {
            requiredSize = ReadPath(EnumIndex).Length;
        }

        /// <summary>
        /// Past the last device the path is empty, because USBHID tests it once more after the
        /// enumeration ends.
        /// </summary>
        public void CT_SetupDiGetDeviceInterfaceDetailx(ref int requiredSize, int size)
        {
            DevicePathName = ReadPath(EnumIndex);
            requiredSize = DevicePathName.Length;
        }

        /// <summary>
        /// Reads start at the end of what the device sent before it was opened, as with a real one.
        /// </summary>
        public void CT_CreateFile(string path)
        {
            OpenFolder = null;
            HidHandle = -1;
            int index = Array.IndexOf(DevicePaths, path);
            if (index >= 0)
            {
                OpenFolder = DeviceFolders[index];
                string input = Path.Combine(OpenFolder, "in");
                ReadOffset = File.Exists(input) ? new FileInfo(input).Length : 0;
                HidHandle = Interlocked.Increment(ref LastHandle);
            }
        }

        /// <summary>
        /// Writes the serial NUL-terminated, in the encoding Marshal.PtrToStringAuto reads back, and
        /// never past length bytes.
        /// </summary>
        public void CT__HidD_GetSerialNumberString(int handle, IntPtr buffer, int length)
        {
            string serial = string.Empty;
            if (IsOpen(handle) && File.Exists(Path.Combine(OpenFolder, "serial")))
            {
                serial = File.ReadAllText(Path.Combine(OpenFolder, "serial")).Trim();
            }
            int charSize = Marshal.SystemDefaultCharSize;
            byte[] text = (charSize == 2 ? Encoding.Unicode : Encoding.UTF8).GetBytes(serial);
            // Room is kept for the terminator, so a cut serial still ends in one.
            int count = Math.Min(text.Length, length - charSize);
            Marshal.Copy(text, 0, buffer, count);
            for (int i = 0; i < charSize; i++)
            {
                Marshal.WriteByte(buffer, count + i, 0);
            }
        }

        public void CT_CloseHandle(int handle)
        {
            if (IsOpen(handle))
            {
                OpenFolder = null;
                HidHandle = -1;
            }
        }

        /// <summary>
        /// Appends the length bytes that start at first to the device's out file. Returns the
        /// count written, or -1 when the device is gone.
        /// </summary>
        public unsafe int CT_WriteFile(int handle, ref byte first, int length, ref int written, int overlapped)
        {
            written = 0;
            if (!IsOpen(handle) || !Directory.Exists(OpenFolder))
            {
                return -1;
            }
            byte[] report = new byte[length];
            fixed (byte* start = &first)
            {
                Marshal.Copy((IntPtr)start, report, 0, length);
            }
            lock (FileLock)
            {
                using (FileStream output = new FileStream(Path.Combine(OpenFolder, "out"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    output.Write(report, 0, length);
                }
            }
            written = length;
            return written;
        }

        /// <summary>
        /// Waits until the device has sent length more bytes and returns them. Returns null once
        /// the device folder is gone. One reader at a time takes a report, so none is read twice.
        /// </summary>
        public byte[] CT_ReadFile(int length)
        {
            lock (ReadLock)
            {
                while (true)
                {
                    string folder = OpenFolder;
                    if (folder == null || !Directory.Exists(folder))
                    {
                        return null;
                    }
                    string input = Path.Combine(folder, "in");
                    try
                    {
                        if (File.Exists(input) && new FileInfo(input).Length - ReadOffset >= length)
                        {
                            byte[] report = new byte[length];
                            using (FileStream stream = new FileStream(input, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                stream.Position = ReadOffset;
                                int read = 0;
                                while (read < length)
                                {
                                    read += stream.Read(report, read, length - read);
                                }
                            }
                            ReadOffset += length;
                            return report;
                        }
                    }
                    catch (IOException)
                    {
                        // The folder went while it was read: the device is gone.
                        return null;
                    }
                    Thread.Sleep(5);
                }
            }
        }

        private bool IsOpen(int handle)
        {
            return OpenFolder != null && handle == HidHandle;
        }

        private string ReadPath(int index)
        {
            return (index >= 0 && index < DevicePaths.Length) ? DevicePaths[index] : string.Empty;
        }
    }
}
