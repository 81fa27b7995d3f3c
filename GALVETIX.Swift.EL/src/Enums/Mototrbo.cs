/*
 * Byte and ushort codes for MOTOTRBO radios: call types, the buttons that can be named, and call
 * states. Each enum numbers its members explicitly, with gaps where no member is defined.
 */
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Enums
{
    #region CallTypes

    /// <summary>
    /// Codes 0x3 and 0x7 have no member, and default(MototrboCallTypes) is 0, which no member
    /// names.
    /// </summary>
    public enum MototrboCallTypes : byte
    {
        SelectiveCall = 0x1,
        CallAlert = 0x2,
        PrivateCall = 0x4,
        PrivatePhoneCall = 0x5,
        GroupCall = 0x6,
        CallAlertWithVoice = 0x8,
        TelegramCall = 0x9,
        GroupPhoneCall = 0xA,
        BroadcastCall = 0xB,
        IndividualStatusCall = 0xC,
        GroupStatusCall = 0xD
    }

    #endregion

    /// <summary>
    /// Each value equals the ButtonControlOpcode member for the same button, so values of the two
    /// ushort enums can be cast into each other; BttnHook's 0x6 is BttnHUB there.
    /// </summary>
    public enum MototrboButtons : ushort
    {
        BttnOnOff = 0x0,

        BttnPtt = 0x1,

        BttnKeypad0 = 0x30,

        BttnKeypad1 = 0x31,

        BttnKeypad2 = 0x32,

        BttnKeypad3 = 0x33,

        BttnKeypad4 = 0x34,

        BttnKeypad5 = 0x35,

        BttnKeypad6 = 0x36,

        BttnKeypad7 = 0x37,

        BttnKeypad8 = 0x38,

        BttnKeypad9 = 0x39,

        BttnKeypadAstrx = 0x3A,

        BttnKeypadGrid = 0x3B,

        BttnSelectOk = 0x55,

        BttnCombinedMenuAndOk = 0x5C,

        BttnHomeBack = 0x81,

        BttnPortableSideTopPurple = 0x60,

        BttnPortableSideMiddle = 0x61,

        BttnPortableSideBottom = 0x62,

        BttnRadioOrange = 0x94,

        BttnRadioProg1 = 0xA0,

        BttnRadioProg2 = 0xA1,

        BttnRadioProg3 = 0xA2,

        BttnRadioProg4 = 0xA3, 

        BttnHook = 0x6
    }

    /// <summary>
    /// Code 0x5 has no member, and 0 matches no state.
    /// </summary>
    public enum MototrboCallStates : byte
    {
        CallDecoded = 0x1,
        CallInProgress = 0x2,
        CallEnded = 0x3,
        CallInitiated = 0x4,
        NoAck = 0x6,
        CallInHangtime = 0x7,
        CallDecodedClear = 0x8,
        CallDecodedKeyMatched = 0x9,
        CallDecodedKeyMismatched = 0xA,
        CallBusyQueued = 0xB,
        ChannelAssigned = 0xC,
        SystemDenial = 0xD,
        CallRing = 0xE
    }
}
