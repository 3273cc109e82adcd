// Stand-in for WMI, which Mono lacks: what CyUsbNotification calls, and RaiseInstanceEvent, which plays the host.
using System.Collections.Generic;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class WqlEventQuery
    {
        internal readonly string m_query;

        public WqlEventQuery(string query)
        {
            m_query = query;
        }
    }

    public class ManagementBaseObject : Dictionary<string, object>
    {
        public object GetPropertyValue(string propertyName)
        {
            return this[propertyName];
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        public ManagementBaseObject NewEvent { get; internal set; }
    }

    public class ManagementEventWatcher : ComponentModel.Component
    {
        private static readonly List<ManagementEventWatcher> m_started = new List<ManagementEventWatcher>();
        private readonly string m_query;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(WqlEventQuery query)
        {
            m_query = query.m_query;
        }

        public void Start()
        {
            m_started.Add(this);
        }

        public void Stop()
        {
            m_started.Remove(this);
        }

        /// <summary>
        /// Raises eventClass, whose TargetInstance is a targetClass with this Name and DeviceID, at
        /// each started watcher whose query selects that event class and ISA that class.
        /// </summary>
        public static void RaiseInstanceEvent(string eventClass, string targetClass, string name, string deviceID)
        {
            var target = new ManagementBaseObject { { "__CLASS", targetClass }, { "Name", name }, { "DeviceID", deviceID } };
            var args = new EventArrivedEventArgs { NewEvent = new ManagementBaseObject { { "TargetInstance", target } } };
            foreach (ManagementEventWatcher watcher in m_started.ToArray())
                if (watcher.m_query.Contains("FROM " + eventClass + " ") && watcher.m_query.Contains("ISA '" + targetClass + "'"))
                    watcher.EventArrived?.Invoke(watcher, args);
        }
    }
}
