using USB;

namespace RadioPRO.Pages
{
    /// <summary>
    /// Tells the device classes when the module must not be queried: while it runs its bootloader,
    /// or while a firmware update is in progress.
    /// </summary>
    internal class Updater
    {
        /// <summary>
        /// This program holds no firmware update, so nothing sets this.
        /// </summary>
        private static bool UpdateInProgress = false;

        /// <summary>
        /// A module in recovery answers only as the bootloader device, pid_000c.
        /// </summary>
        public static bool GetRecoveryMode()
        {
            return UsbComm.GetConnectedPid() == 0x000C;
        }

        public static bool staticUpdateInProgress()
        {
            return UpdateInProgress;
        }
    }
}
