namespace GALVETIX.Swift.Messages.SwiftV2
{
    //Решается проблема совместимости с V1 SwiftMessageTypes
    /// <summary>
    /// A structure that describes a type of a message.
    /// </summary>
    public enum SwiftMessageTypes : byte
    {
        /// <summary>
        /// Several codes differ from the version 1 enum of the same name, for example
        /// MIXEDDATA_REQUEST is 0x20 in version 1 and 0x70 here, so the two cannot be cast into
        /// each other.
        /// </summary>
        RAW_DATA = 0x00,
        StandaloneEvent = 0x10,
        RalreNexForward = 0x1A,
        MixeddataGroupRequest = 0x1B,
        SwiftIpNetworkMessage = 0x30,

        MIXEDDATA_REQUEST = 0x70,
        MIXEDDATA_REPLY = 0xB0,
        MIXEDDATA_REPORT_NOREVERT = 0xC0,
        MIXEDDATA_REPORT_REVERT = 0x80,
        MIXED_GETSET_REQUEST = 0xA0,
        MIXED_GETSET_REPLY = 0xE0,

        PROGRAM_REQUEST = 0x50,
        PROGRAM_REPLY = 0x90,

        //Value unknown
        UNKNOWN = 0xF0
    }
}
