using System;

namespace CyUSB
{
    /// <summary>
    /// Constants of the device classes and the plug-and-play notification.
    /// </summary>
    public static class CyConst
    {
        /// <summary>
        /// Driver interface guid that a CyHX3Device made with no argument binds to.
        /// </summary>
        public static readonly Guid CyGuid = new Guid("86185e4a-ceee-4cfc-857d-4ffdcb287141");

        /// <summary>
        /// WM_DEVICECHANGE event codes.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// Handle passed when there is no device handle.
        /// </summary>
        public static readonly IntPtr INVALID_HANDLE = new IntPtr(-1);
    }
}
