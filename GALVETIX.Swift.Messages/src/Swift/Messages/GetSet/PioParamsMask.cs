/*
 * Bits marking which pin-event parameters a message body carries. There are four groups of three:
 * input on, input off, output on and output off. Each group orders its bits ExTransfer, Transfer,
 * IncToReport.
 */
using System;

namespace GALVETIX.Swift.Messages.Swift.Messages.GetSet
{
    /// <summary>
    /// Specifies which Parameters are included in message body.
    /// </summary>
    [Flags]
    public enum PioParamsMask : ushort
    {
        InputEventForExTransferMask = 0x0001,
        InputEventForTransferMask = 0x0002,
        InputEventForIncToReportMask = 0x0004,
        InputOffEventForExTransferMask = 0x0008,
        InputOffEventForTransferMask = 0x0010,
        InputOffEventForIncToReportMask = 0x0020,
        /// <summary>
        /// The output groups start at bit 6, right after the six input bits.
        /// </summary>
        OutputEventForExTransferMask = 0x0040,
        OutputEventForTransferMask = 0x0080,
        OutputEventForIncToReportMask = 0x0100,
        OutputOffEventForExTransferMask = 0x0200,
        OutputOffEventForTransferMask = 0x0400,
        OutputOffEventForIncToReportMask = 0x0800
    }
}
