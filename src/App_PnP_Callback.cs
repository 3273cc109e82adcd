using System;

namespace CyUSB
{
    /// <summary>
    /// Receives a device-change event code, the device handle and the device ID.
    /// </summary>
    public delegate void App_PnP_Callback(int evType, IntPtr handle, string devPath);
}
