/*
 * Token ids and token option bits as uint values; only the option enum is [Flags], so its bits
 * combine with OR.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.AppProtocols.Tokens
{
    public enum TokenIds : uint
    {
        Empty = 0x0,
        RadioIds = 0x2,
        LogicalGroups = 0x3
    }


    [Flags]
    public enum TokenOptionIds : uint
    {
        Required = 0x1
    }
}
