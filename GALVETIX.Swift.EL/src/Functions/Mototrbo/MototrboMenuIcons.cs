/*
 * Codes for radio menu icons as 16-bit values. The set is partial, so casting a received ushort
 * can give a value that no member names.
 */
namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    /// <summary>
    ///   Not full icons set
    /// </summary>
    public enum MototrboMenuIcons : ushort
    {
        /// <summary>
        /// None is 0, the default of the type, so an unset field reads as None.
        /// </summary>
        None = 0x0,
        Emergency = 0xEFE7,
        Contacts = 0xEFFD,
        Scan = 0xEFED,
        Zone = 0xEFEA,
        Message = 0xEFF5,
        Status = 0xEFC2,
        CallLog = 0xEFFF,
        Bluetooth = 0xEFCA,
        Settings = 0xEFEC,
        Notifications = 0xEFE6,
        JobTickets = 0xEF5E,
        GroupContact = 0xEFFA,
        IndividualContact = 0xEFF2,
        PcContact = 0xEFF3,
        DispatchContact = 0xEFFC,
        Scan1 = 0xEFEF,
        Scan2 = 0xEFEE,
        VoteScan = 0xEFE2,
        /// <summary>
        /// Each group message icon is its individual counterpart plus 1: Read is 0xEF6A and 0xEF6B,
        /// Unread is 0xEF68 and 0xEF69, and the same holds through the three sent states.
        /// </summary>
        IndividualMessageRead = 0xEF6A,
        IndividualMessageUnread = 0xEF68,
        GroupMessageRead = 0xEF6B,
        GroupMessageUnread = 0xEF69,
        IndividualMessageSentFail = 0xEF6E,
        GroupMessageSentFail = 0xEF6F,
        IndividualMessageSentSuccess = 0xEF66,
        GroupMessageSentSuccess = 0xEF67,
        IndividualMessageSentInProgress = 0xEF6C,
        GroupMessageSentInProgress = 0xEF6D,
        PrivateCall = 0xEFC4,
        GroupCall = 0xEFC5,
        PrivateCallAlert = 0xEFAE,
        GroupCallAlert = 0xEFAD,
        BluetoothDataDevice = 0xEFE8,
        BluetoothAudioDevice = 0xEFE9,
        BluetoothPTTDevice = 0xEFA6,
        Tick = 0xEFD1,
        PickUpList = 0xEFE5,
        RadioOn = 0xEFE3,
        RadioOff = 0xEFE4,
        /// <summary>
        /// WIFI1 to WIFI5 are consecutive, so level n maps to WIFI1 + (n - 1); for n = 3 that gives
        /// 0xE837, which is WIFI3.
        /// </summary>
        WIFI1 = 0xE835,
        WIFI2 = 0xE836,
        WIFI3 = 0xE837,
        WIFI4 = 0xE838,
        WIFI5 = 0xE839
    }
}
