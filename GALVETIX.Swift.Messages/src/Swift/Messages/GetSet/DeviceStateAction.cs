using System;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Specifies what type of operation received message performs or response to.
    /// </summary>
    [Flags]
    public enum DeviceStateAction : ushort
    {
        /// <summary>
        /// Get device system time.
        /// </summary>
        DEVICE_GET_SYSTIME_MASK = 0x0001,

        /// <summary>
        /// Get device position.
        /// </summary>
        DEVICE_GET_POSITION_MASK = 0x0002,

        /// <summary>
        /// Set device params.
        /// </summary>
        DEVICE_SET_PARAMS_MASK = 0x0040,

        /// <summary>
        /// Get device params.
        /// </summary>
        DEVICE_GET_PARAMS_MASK = 0x0080,
    }
}
