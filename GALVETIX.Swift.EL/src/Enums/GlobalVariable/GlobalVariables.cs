using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Enums.GlobalVariable
{
    /// <summary>
    /// Implicit numbering runs from PuiEvent at 0 to MenuEvent at 10. ReportSending jumps to 0x10,
    /// so ReportDelivered is 0x11 and DmrIcmp is 0x12.
    /// </summary>
    public enum EventReason
    {
        PuiEvent,

        EventMsg,

        Bcon,

        WifiStatusBrdcst,

        CallStateBrdcst,

        ChannelZoneBrdcst,

        VolumeStateBrdcst,

        TransmitPowerLevelBrdcst,

        BatteryLevelBrdcst,

        TxContactInfo,

        MenuEvent,

        ReportSending = 0x10,

        ReportDelivered,

        DmrIcmp,
    }

    public enum TGlobalRWVariable : byte
    {
        /// <summary>
        /// Odometer1 through UserVariable4 take 0 to 7 implicitly, so inserting a member shifts
        /// every later one.
        /// </summary>
        Odometer1 = 0,

        Odometer2,

        TimerCounter1,

        TimerCounter2,

        UserVariable1,

        UserVariable2,

        UserVariable3,

        UserVariable4,

        RxRemoteAddress = 0x14,

        RxRemotePort = 0x15,

        /// <summary> Смещение буфера в отчете для записи tx данных  (от начала(?) буфера)</summary>
        TxBufOffset = 0x16,

        /// <summary> Смещение в буфере  из позиции которой записались rx данные </summary>
        RxBufOffset = 0x17,

        UserDataBufOffset = 0x18,

        /// <summary>
        /// 0x19 is skipped between UserDataBufOffset and this member.
        /// </summary>
        IpProtocolSenderId = 0x1A,
        /// <summary>
        /// Only PuiID and PuiState carry this attribute, naming the handlers pool and physical user
        /// input collections.
        /// </summary>
        [AllowInSwiftEventCollection(typeof(SwiftElHandlersPoolCollection),typeof(SwiftPhysicalUserInputHandlersCollection))]
        PuiID = 0x70,
        [AllowInSwiftEventCollection(typeof(SwiftElHandlersPoolCollection), typeof(SwiftPhysicalUserInputHandlersCollection))]
        PuiState=0x71,

        // No file gives these values: UserVariable5/6 continue UserVariable1-4 (8, 9); the rest take the free ids after them, in the order the callers use them.
        UserVariable5 = 8,
        UserVariable6 = 9,
        DataBuf = 0x0A,
        RxValue4 = 0x0B,
        RxValue5 = 0x0C
    }
}
