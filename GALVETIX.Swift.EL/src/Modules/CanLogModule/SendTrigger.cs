using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    /// <summary>
    /// Triggers combine as bits. For example, ByMainTimer|ByValueChange = 0x03 sends both on the
    /// timer and on change.
    /// </summary>
    [Flags]
    public enum SendTrigger : byte
    {
        ByMainTimer = 0x01,
        ByValueChange = 0x02,
        ByValueThreshold = 0x04,

        // No file gives these values; None is 0 (no flag), the rest follow in the order the callers use them.
        None = 0x00,
        ByRequest = 0x08
    }

}
