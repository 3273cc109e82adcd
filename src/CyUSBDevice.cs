using System;

namespace CyUSB
{
    /// <summary>
    /// A USB device bound to the driver whose interface guid it is made with.
    /// </summary>
    public class CyUSBDevice
    {
        /// <summary>
        /// Interface guid of the driver this device is bound to.
        /// </summary>
        public Guid DriverGuid { get; }

        /// <summary>
        /// Binds the device to the driver with this interface guid.
        /// </summary>
        public CyUSBDevice(Guid guid)
        {
            DriverGuid = guid;
        }
    }
}
