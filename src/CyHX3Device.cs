using System;

namespace CyUSB
{
    /// <summary>
    /// Inherits directly from CyUSBDevice and supports all its functions.
    /// </summary>
    public class CyHX3Device : CyUSBDevice
    {

        /// <summary>
        /// Chains to the guid overload with CyConst.CyGuid.
        /// </summary>
        public CyHX3Device() : this(CyConst.CyGuid) {
        }

        /// <summary>
        /// Caller-supplied guid goes straight to the base.
        /// </summary>
        public CyHX3Device(Guid guid) : base(guid)
        {
        }
    } 
/* end of class CyHX3Device  */
} /* end of namespace CyUSB */
