using System;
using System.Management;
using CyUSB;

/// <summary>
/// Prints a CyHX3Device's guid, then plugs in and pulls out each NAME DEVICEID hub given.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("CyHX3Device bound to " + new CyHX3Device().DriverGuid);
        CyUsbNotification notification = new CyUsbNotification();
        notification.AppCallback = (evType, handle, devPath) => Console.WriteLine("event 0x{0:X4}, handle {1}, {2}", evType, handle, devPath);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            ManagementEventWatcher.RaiseInstanceEvent("__InstanceCreationEvent", "Win32_USBHub", args[i], args[i + 1]);
            ManagementEventWatcher.RaiseInstanceEvent("__InstanceDeletionEvent", "Win32_USBHub", args[i], args[i + 1]);
        }
        notification.Close();
    }
}
