using System;

namespace CyUSB
{
    /// <summary>
    /// A USB device bound to the driver whose interface guid it is made with.
    /// </summary>
    public class CyUSBDevice
    {
        private readonly Guid m_driverGuid;

        /// <summary>
        /// Binds the device to the driver with the given interface guid.
        /// </summary>
        public CyUSBDevice(Guid guid)
        {
            m_driverGuid = guid;
        }

        /// <summary>
        /// Interface guid of the driver this device is bound to.
        /// </summary>
        public Guid DriverGuid
        {
            get { return m_driverGuid; }
        }
    }
}
