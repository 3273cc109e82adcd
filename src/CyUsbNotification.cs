/*
 * Watches WMI for Win32_USBHub instances being created or deleted and tells the application
 * through AppCallback when a matching device arrives or leaves. The constructor builds and starts
 * one watcher per event kind, each handler filters hubs by name prefix and passes an event code,
 * CyConst.INVALID_HANDLE and the lower-cased DeviceID to the callback, and Close stops and
 * disposes both watchers.
 */
using System;
using System.Management;
namespace CyUSB
{
    internal class CyUsbNotification
    {
        /// <summary>
        /// Set by the owner after construction; until then events are filtered and then dropped.
        /// </summary>
        internal App_PnP_Callback AppCallback;
        private ManagementEventWatcher m_insertWatcher;
        private ManagementEventWatcher m_removeWatcher;
        public CyUsbNotification()
        {
            try
            {
                // WITHIN 2 makes WMI poll every 2 seconds, so a notification can lag the physical
                // change by up to about that long.
                WqlEventQuery insertQuery = new WqlEventQuery("SELECT * FROM __InstanceCreationEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                m_insertWatcher = new ManagementEventWatcher(insertQuery);
                m_insertWatcher.EventArrived += new EventArrivedEventHandler(DeviceInsertedEvent);
                m_insertWatcher.Start();

                WqlEventQuery removeQuery = new WqlEventQuery("SELECT * FROM __InstanceDeletionEvent WITHIN 2 WHERE TargetInstance ISA 'Win32_USBHub'");
                m_removeWatcher = new ManagementEventWatcher(removeQuery);
                m_removeWatcher.EventArrived += new EventArrivedEventHandler(DeviceRemovedEvent);
                // Any failure in this block is swallowed, so a watcher can be left null or
                // unstarted without the caller knowing.
                m_removeWatcher.Start();
            }
            catch
            {
                // do nothing
            }
        }

        public void Close()
        {
            // The null checks cover watchers the constructor never assigned.
            if (m_insertWatcher != null)
            {
                m_insertWatcher.Stop();
                m_insertWatcher.Dispose();
            }
            if (m_removeWatcher != null)
            {
                m_removeWatcher.Stop();
                m_removeWatcher.Dispose();
            }
        }

        private void DeviceInsertedEvent(object sender, EventArrivedEventArgs e)
        {
            try
            {
                ManagementBaseObject hub = (ManagementBaseObject)e.NewEvent.GetPropertyValue("TargetInstance");
                string name = hub.GetPropertyValue("Name").ToString();
                // Lower-casing makes the prefix match case-insensitive, e.g. "Cypress USB" becomes
                // "cypress usb" and passes.
                if (name.ToLower().StartsWith("telsa") || name.ToLower().StartsWith("cypress"))
                {
                    if (AppCallback != null)
                        AppCallback(CyConst.DBT_DEVICEARRIVAL, CyConst.INVALID_HANDLE, hub.GetPropertyValue("DeviceID").ToString().ToLower());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same flow as DeviceInsertedEvent, but it reports DBT_DEVICEREMOVECOMPLETE.
        /// </summary>
        private void DeviceRemovedEvent(object sender, EventArrivedEventArgs e)
        {
            try
            {
                ManagementBaseObject hub = (ManagementBaseObject)e.NewEvent.GetPropertyValue("TargetInstance");
                string name = hub.GetPropertyValue("Name").ToString();
                if (name.ToLower().StartsWith("telsa") || name.ToLower().StartsWith("cypress"))
                {
                    if (AppCallback != null)
                        AppCallback(CyConst.DBT_DEVICEREMOVECOMPLETE, CyConst.INVALID_HANDLE, hub.GetPropertyValue("DeviceID").ToString().ToLower());
                }
            }
            catch
            {
            }
        }
    }
}
