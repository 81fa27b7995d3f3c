using System;

namespace GALVETIX.Swift.Messages.NS.Engine
{
    /// <summary>
    /// Protocols values for Swift messages
    /// </summary>
    [Flags]
    public enum Protocols : uint
    {
        // System Level - GDK common protocol values
        RAW = 0x00000000,
        /// <summary>
        /// Each protocol takes one bit so several can be combined; RAW is zero and so cannot be
        /// tested with HasFlag.
        /// </summary>
        ARS = 0x00000001,
        TLM = 0x00000002,		/* Time stamping */
        TMS = 0x00000004,		/* time management service */
        GPS = 0x00000008,
        XNL = 0x00000010,		/* extended net layer */
        ICMP = 0x00000040,
        SPRITE = 0x00000080,
        RETR = 0x00000100,
        PN = 0x00000200,
        KTERM = 0x00000400,
        IC_F1721D = 0x00000800,
        UDATA = 0x00001000,
        NVX = 0x00002000,		/* NVX network configuration protocol */
        NSP = 0x00004000,		/* NS protocol layer - Used by OA */
        XRT = 0x00008000,		/* the extensible runtime firmware - OIC & RuggedIOP */
        FS5000 = 0x00010000,	/* IVDL ran by FS5000 - Used by FOL */

        /// <summary>
        /// SWIFT and SWIFTV1 are separate bits, so a value can hold both protocol versions.
        /// </summary>
        SWIFT = 0x00020000,/* used by SWIFT protocol - works as an Ethernet pipe */
        G4S = 0x00040000, // Used by the G4S Driver.

        MNIS = 0x00080000,
        DDMS_AUTH = 0x00100000,	/* Authentication requests */
        SWD = 0x00200000,
        MGW = 0x00400000,
        /// <summary>
        /// Highest bit in use; new protocols need bits above 0x00800000.
        /// </summary>
        SWIFTV1 = 0x00800000 /* used by SWIFT protocol verions 1 - Used for both direct communications*/

    };
}
