/*
 * Byte codes for SwiftV1 transfer operations, their replies and result status. Every reply member
 * except Error equals its request code plus 0x40; for example, Read 0x51 gives 0x91, and
 * NrfFwCloseWrite 0x5C gives 0x9C.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public enum SwiftTransferOperations : byte
    {
        Error = 0x00,

        Read = 0x51,
        Write = 0x52,

        FwOpenWrite = 0x53,
        FwWrite = 0x54,
        FwCloseWrite = 0x55,

        /// <summary>
        /// Reset (0x5F) and NrfReset (0x5D) have no matching reply member.
        /// </summary>
        Reset = 0x5F,

        NrfRead = 0x58,
        NrfWrite = 0x59,

        NrfFwOpenWrite = 0x5A,
        NrfFwWrite = 0x5B,
        NrfFwCloseWrite = 0x5C,

        NrfReset = 0x5D
    }

    public enum SwiftTransferOperationReplys : byte
    {
        Error = 0x90,
        Read = 0x91,
        Write = 0x92,
        FwOpenWrite = 0x93,
        FwWrite = 0x94,
        FwCloseWrite = 0x95,

        NrfRead = 0x98,
        NrfWrite = 0x99,

        NrfOpenFwWrite = 0x9A,
        NrfFwWrite = 0x9B,
        NrfFwCloseWrite = 0x9C
    }

    public enum SwiftTransferOperationsResult : byte
    {
        Successful = 0x00,
        IoError = 0x01,
    }

}
