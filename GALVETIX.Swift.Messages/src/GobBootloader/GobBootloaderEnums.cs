/*
 * Holds the byte codes for the bootloader exchange. The message-type codes are the first byte of
 * every bootloader message and are what CreateMessage switches on. The other two enums are the
 * application types that a query reply carries and the reasons a flash can fail.
 */
namespace GALVETIX.Swift.Messages.GobBootloader
{
    /// <summary>
    /// Most requests and their replies sit on adjacent codes, for example QueryAppType 7 and
    /// QueryAppTypeRsp 8. CreateMessage parses only five reply codes and sends all other codes to
    /// the unsupported class.
    /// </summary>
    public enum GobBootloaderMessageTypes : byte
    {
        HexData = 1,
        FlashSuccess = 2,
        FlashFail = 3,
        UpdateAppBeginningAddr = 4,
        UpdateAppBeginningAddrAck = 5,
        UpdateAppBeginningAddrNack = 6,
        QueryAppType = 7,
        QueryAppTypeRsp = 8,
        LockPage = 11,
        LockPageAck = 12,
        UnlockPage = 13,
        UnlockPageAck = 14,
        FeatureTestReq = 15,
        FeatureTestReply = 16,
        TrackingCodeRd = 21,
        TrackingCodeRdRsp = 22
    }

    public enum GobAppTypes : byte
    {
        GobBootloader = 1,
        ThirdPartyApplication = 2
    }

    public enum GobBootloaderFlashFailCodes : byte
    {
        InvalidChecksum = 1,
        InvalidStartingExecutionAddress = 2,
        InvalidMemoryAddress = 3
    }
}
