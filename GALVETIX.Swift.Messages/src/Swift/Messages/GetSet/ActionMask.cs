using System;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Specifies what type of operation received message performs or response to.
    /// </summary>
    [Flags]
    public enum ActionMask : uint
    {
        /// <summary>
        /// Load given entity to device.
        /// </summary>
        ACTION_LOAD_MASK = 0x01,

        /// <summary>
        /// Set given entity to device's data.
        /// </summary>
        ACTION_SET_MASK = 0x02,

        /// <summary>
        /// Save given entity.
        /// </summary>
        ACTION_SAVE_MASK = 0x04,

        /// <summary>
        /// Get given entity from device.
        /// </summary>
        ACTION_GET_MASK = 0x08,

        /// <summary>
        /// Wizard mask - size.
        /// </summary>
        ACTION_WSIZE_MASK = 0x10,

        /// <summary>
        /// Wizard mask - select.
        /// </summary>
        ACTION_WSELECT_MASK = 0x20,
    }
}
