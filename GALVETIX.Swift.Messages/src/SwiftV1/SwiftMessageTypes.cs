/*
 * Message type bytes for SwiftV1. Each reply is its request plus 0x40; for example,
 * MIXED_GETSET_REQUEST 0xA0 gives MIXED_GETSET_REPLY 0xE0.
 */
namespace GALVETIX.Swift.Messages.SwiftV1
{
    /// <summary>
    /// Describes a type of a message.
    /// </summary>
    public enum SwiftMessageTypes : byte
    {
        MIXEDDATA_REQUEST = 0x20,
        MIXEDDATA_REPLY = 0x60,
        MIXEDDATA_REPORT_NOREVERT = 0xC0,
        MIXEDDATA_REPORT_REVERT = 0x80,
        MIXED_GETSET_REQUEST = 0xA0,
        MIXED_GETSET_REPLY = 0xE0,

        PROGRAM_REQUEST = 0x50,
        PROGRAM_REPLY = 0x90
    }
}
