/*
 * Checks that a CyHX3Device made with no argument binds to CyConst.CyGuid, and that
 * CyUsbNotification passes a hub's plug-in and pull-out to AppCallback only for the hub names it
 * matches and only until it is closed.
 */
using System.Collections.Generic;
using System.Management;
using Xunit;

namespace CyUSB.Tests
{
    public class CyHX3DeviceTests
    {
        [Fact]
        public void NoArgumentBindsToCyGuid()
        {
            Assert.Equal(CyConst.CyGuid, new CyHX3Device().DriverGuid);
        }
    }

    public class CyUsbNotificationTests
    {
        private readonly List<string> m_events = new List<string>();
        private readonly CyUsbNotification m_notification = new CyUsbNotification();

        public CyUsbNotificationTests()
        {
            // Joining the code, handle and ID into one string lets a single sequence comparison
            // check the order and all three arguments.
            m_notification.AppCallback = (evType, handle, devPath) => m_events.Add(evType + " " + handle + " " + devPath);
        }

        private static void PlugInAndOut(string name)
        {
            ManagementEventWatcher.RaiseInstanceEvent("__InstanceCreationEvent", "Win32_USBHub", name, @"USB\VID_04B4\5");
            ManagementEventWatcher.RaiseInstanceEvent("__InstanceDeletionEvent", "Win32_USBHub", name, @"USB\VID_04B4\5");
        }

        [Theory]
        [InlineData("TELSA Hub")]
        [InlineData("Cypress USB Hub")]
        public void MatchedHubArrivesThenIsRemoved(string name)
        {
            PlugInAndOut(name);
            m_notification.Close();
            // 32768 and 32772 are DBT_DEVICEARRIVAL 0x8000 and DBT_DEVICEREMOVECOMPLETE 0x8004, -1
            // is INVALID_HANDLE, and the device ID arrives lowercased.
            Assert.Equal(new[] { "32768 -1 usb\\vid_04b4\\5", "32772 -1 usb\\vid_04b4\\5" }, m_events);
        }

        [Fact]
        public void OtherOrUnnamedHubAndClosedNotificationReachNothing()
        {
            PlugInAndOut("Generic USB Hub");
            // A hub with a null Name must also be ignored, since a throw here would fail the test.
            PlugInAndOut(null);
            m_notification.Close();
            PlugInAndOut("TELSA Hub");
            Assert.Empty(m_events);
        }
    }
}
