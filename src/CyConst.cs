using System;

namespace CyUSB
{
    /// <summary>
    /// Constants shared by the device classes and the plug-and-play notification.
    /// </summary>
    public static class CyConst
    {
        /// <summary>
        /// Interface guid of the device driver that a CyHX3Device made with no argument binds to.
        /// </summary>
        public static readonly Guid CyGuid = new Guid("86185e4a-ceee-4cfc-857d-4ffdcb287141");

        /// <summary>
        /// WM_DEVICECHANGE event code: a device has arrived.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;

        /// <summary>
        /// WM_DEVICECHANGE event code: a device has been removed.
        /// </summary>
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Handle passed with an event that has no device handle.
        /// </summary>
        public static readonly IntPtr INVALID_HANDLE = new IntPtr(-1);
    }
}
