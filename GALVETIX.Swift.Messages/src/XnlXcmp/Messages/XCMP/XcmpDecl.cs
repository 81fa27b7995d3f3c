/*
 * Defines the XCMP protocol's numeric vocabulary: how a target is addressed, whether a message is
 * a request, reply or broadcast, the operation codes, and the result codes a reply carries. The
 * XcmpOperationType values match the top nibble of the operation codes, so shifting a type left by
 * 12 bits and combining it with an operation's low twelve bits gives the matching code. Several
 * enums give one value more than one name, so converting such a value back to text may produce any
 * of its names.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP
{
    /// <summary>
    /// The values skip numbers (0, 1, 2, 3, 5, 7, 11, 13, 14, 0x10), so casting an unlisted byte
    /// such as 4 gives a value with no name; because PeripheralIp shares 2 with IpV4Address,
    /// ToString on 2 may return either name.
    /// </summary>
    public enum XcmpAddressTypes : byte
    {
        Local = 0,
        MototrboId = 1,
        IpV4Address = 2,
        MdcId = 5,
        PhoneNumber = 7,
        QuikCallIi = 11,
        Select5 = 13,
        AccessCode = 14,

        /// <summary>
        /// A peripheral's IP address (carried as an IPv4 address), an IPv6 address and a HID peripheral.
        /// </summary>
        PeripheralIp = IpV4Address,
        /// <summary>
        /// Although listed among the aliases, this member has its own value, 3, which fills the gap
        /// between IpV4Address and MdcId.
        /// </summary>
        IpV6Unicast = 3,
        Hid = 0x10
    }

    /// <summary>
    /// Shifting each value left by 12 bits gives the top nibble of an operation code: Reply 0x08
    /// becomes 0x8000, which turns Verinfo 0x000f into Verinfor 0x800f, and Broadcast 0x0b becomes
    /// 0xB000.
    /// </summary>
    public enum XcmpOperationType : byte
    {
        Request = 0,
        Reply = 0x08,
        Broadcast = 0x0b,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        DataRequest = Request,
        /// <summary>
        /// These aliases share their targets' values, so parsing either name yields the same byte.
        /// </summary>
        Response = Reply,
        SystemBroadcast = Broadcast
    }

    public enum XcmpOperations : ushort
    {
        /// <summary>
        /// Each operation has a request code, a reply code with the high bit set (0x8000) and a
        /// broadcast code with 0xB000 set on top of the same low bits.
        /// </summary>
        Rstatus                 = 0x000e,
        /// <summary>
        /// Its low twelve bits, 0x00E, are the same as those of SwaPingbrdcst (0xB00E), so
        /// stripping the top nibble from that broadcast gives Rstatus rather than a separate ping
        /// request.
        /// </summary>
        Rstatusr                = 0x800e,

        Verinfo                 = 0x000f,
        Verinfor                = 0x800f,

        /// <summary>
        /// Devinitsts, Puinput, Batlvl and Sigbrdcst exist only as broadcasts; no member holds
        /// their 0x0 or 0x8 forms, so a cast of those forms has no name.
        /// </summary>
        Devinitsts              = 0xB400,
        Puinput                 = 0xB405,

        Btnconfigreq            = 0x0412,
        Btnconfigrep            = 0x8412,
        Btnconfigbrdcst         = 0xB412,

        Langpkinfo              = 0x002c,
        Langpkinfor             = 0x802c,
        Langpkinfobcst          = 0xB02c,

        Disptxtrq               = 0x0401,
        Disptxtrp               = 0x8401,
        Disptext                = 0xB401,

        Indupdrq                = 0x0402,
        Indupdrp                = 0x8402,
        Indupdat                = 0xB402,

        Tonectrlreq             = 0x0409,
        Tonectrlrep             = 0x8409,
        Tonectrlbrdcst          = 0xB409,

        Batlvl                  = 0xB410,

        Brightnessreq           = 0x0411,
        Brightnessr             = 0x8411,
        Brightnessb             = 0xB411,

        Volctlreq               = 0x0406,
        Volctlrep               = 0x8406,
        Volstat                 = 0xB406,

        Spkrctlreq              = 0x0407,
        Spkrctlrep              = 0x8407,
        Spkrstat                = 0xB407,

        Micctrlreq              = 0x040e,
        Micctrlrep              = 0x840e,
        Micctrlstat             = 0xB40e,

        Audrtctrlreq            = 0x0414,
        Audrtctrlrep            = 0x8414,
        Audrtctrlbrdcst         = 0xB414,

        Keyreq                  = 0x0415,
        Keyrep                  = 0x8415,
        Keybrdcst               = 0xB415,

        Sigbrdcst               = 0xB41b,

        Txpwrlvlreq             = 0x0408,
        Txpwrlvlrep             = 0x8408,
        Txpwrlvlbrdcst          = 0xB408,

        Shutdwnreq              = 0x040a,
        Shutdwnrep              = 0x840a,
        Shutdwnbrdcst           = 0xB40a,

        Monreq                  = 0x040c,
        Monrep                  = 0x840c,
        Monbrdcst               = 0xB40c,

        Chznselreq              = 0x040d,
        Chznselrep              = 0x840d,
        Chznselstat             = 0xB40d,

        Scanreq                 = 0x040f,
        Scanrep                 = 0x840f,
        Scanbrdcst              = 0xB40f,

        Rrctrlreq               = 0x041c,
        Rrctrlrep               = 0x841c,
        Rrctrlbrdcst            = 0xB41c,

        Devctrlreq              = 0x0421,
        Devctrlrep              = 0x8421,
        Devctrlbcst             = 0xB421,

        Devmgmtreq              = 0x0428,
        Devmgmtrep              = 0x8428,
        Devmgmtbcst             = 0xB428,

        Superbundle             = 0x002e,
        Superbundler            = 0x802e,

        Navreq                  = 0x041f,
        Navrep                  = 0x841f,
        Navbrdcst               = 0xB41f,

        Menuctrlreq             = 0x0420,
        Menuctrlrep             = 0x8420,

        Emgreq                  = 0x0413,
        Emgrep                  = 0x8413,
        Emgbrdcst               = 0xB413,

        Callctrlreq             = 0x041e,
        Callctrlrep             = 0x841e,
        Callctrlbrdcst          = 0xB41e,

        Datareq                 = 0x041d,
        Datarep                 = 0x841d,
        Databrdcst              = 0xB41d,

        Fdreq                   = 0x0458,
        Fdrep                   = 0x8458,

        /// <summary>
        /// The clone operations use 0x01 in the second nibble instead of 0x04, and each has a
        /// request and a reply but no broadcast member.
        /// </summary>
        Clonewr                 = 0x0109,
        Clonewrr                = 0x8109,
        Clonerd                 = 0x010A,
        Clonerdr                = 0x810A,

        Alarmctrlreq            = 0x042e,
        Alarmctrlrep            = 0x842e,
        Alarmctrlbrdcst         = 0xB42e,

        Rosctrlreq              = 0x042f,
        Rosctrlrep              = 0x842f,
        Rosctrlbrdcst           = 0xB42f,

        //Repeater
        Rptrcontrol             = 0x0447,
        Rptrcontrolrep          = 0x8447,
        Rptrcontrolbrdcst       = 0xB447,

        /// <summary>
        /// Transmit (TX/RX) control of the radio.
        /// </summary>
        Txctrlreq               = 0x0416,
        /// <summary>
        /// Like Rstatus, Verinfo, Superbundle, Menuctrl and Fd, Txctrl has no broadcast member, so
        /// its 0xB form casts to a value with no name.
        /// </summary>
        Txctrlrep               = 0x8416,

        SwaAudioreq             = 0x04A1,
        SwaAudiorep             = 0x84A1,
        SwaAudiobrdcst          = 0xB4A1,
        /// <summary>
        /// This broadcast breaks the usual 0xB4 pattern and uses 0xB00E.
        /// </summary>
        SwaPingbrdcst           = 0xB00E,

        /// <summary>
        /// The names the device connectors use; DeviceDisable is the broadcast of a device that turns itself off.
        /// </summary>
        DataSessionRequest = Datareq,
        DataSessionBroadcast = Databrdcst,
        DeviceInitStatus = Devinitsts,
        /// <summary>
        /// DeviceDisable has its own value instead of aliasing an earlier member; no member holds
        /// 0x0403 or 0x8403.
        /// </summary>
        DeviceDisable = 0xB403
    }

    /// <summary>
    /// The underlying type is int, not ushort, and codes 8 to 16 and 19 to 31 have no name, so
    /// Enum.IsDefined tells a listed result from a value cast from an unknown number.
    /// </summary>
    public enum XcmpResultCode : int
    {
        /// <summary>
        /// Ok shares value 0 with Success, so comparing a result against either name gives the same
        /// outcome.
        /// </summary>
        Success                 = 0,
        Ok                      = Success,
        Failure                 = 1,
        IncorrectMode           = 2,
        OpcodeNotSupported      = 3,
        InvalidParameter        = 4,
        ReplyTooBig             = 5,
        SecurityLocked          = 6,
        FunctionNotAvailable    = 7,
        RadioBusy               = 17,
        InvalidTargetAddress    = 18,
        /// <summary>
        /// The loopback codes above 31 are found only in the XCMP result set.
        /// </summary>
        LoopbackForwardedData   = 32,
        LoopbackProcessedCommand= 33
    }
}
