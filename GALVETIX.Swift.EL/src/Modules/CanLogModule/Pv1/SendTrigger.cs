using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1
{
    /// <summary>
    ///   Bitmask for sending logic
    /// </summary>
    [Flags]
    public enum SendTrigger : byte
    {
        /// <summary>
        /// Bits combine, e.g. 0x03 sends both on the main timer and on value change.
        /// </summary>
        ByMainTimer = 0x01,
        ByValueChange = 0x02,
        ByValueThreshold = 0x04,

        // No file gives this value; None is 0, no flag.
        None = 0x00
    }
}
