namespace GALVETIX.Swift.Messages.XnlXcmp
{
    public enum XnlAuthIndex : byte
    {
        System = 0,
        IpCapablePeripheral = 1,
        OptionBoard = 2
    }

    public enum XnlDeviceStatuses : short
    {
        PowerUpSuccess = 0,
        FatalError = 0x80,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Enable = PowerUpSuccess,
        NORMAL_MODE = PowerUpSuccess
    }

    public enum XnlDeviceTypes : byte
    {
        UnknownDevice = 0,
        RfTransceiver = 1,
        ControlHead = 2,
        SirenPa = 3,
        Vrs = 4,
        TrcConsolette = 5,
        VehicularAdapter = 6,
        OptionBoard = 7,
        AutoTestSystem = 8,
        ExternalMic = 9,
        IpPeripheral = 10,
        NonIpPeripheral = 11,

        /// <summary>
        /// The names the device connectors use: the radio, the option board, the network interface, the repeater, the CPS and the option board's boot loader.
        /// </summary>
        MobilePortableRadio = RfTransceiver,
        Radio = RfTransceiver,
        RfPa = RfTransceiver,
        ControlRadio = RfTransceiver,
        OptionalBoard = OptionBoard,
        RadioNetworkInterfaceIp = IpPeripheral,
        RadioConventionalRepeater = 12,
        MobileCps = 13,
        XnlDeviceTypeObBootLdr = 14
    }

    public enum XnlMessageTypes : short
    {
        XnlMasterStatusBrdcst = 2,
        XnlDeviceMasterQuery = 3,
        XnlDeviceAuthKeyRequest = 4,
        XnlDeviceAuthKeyReply = 5,
        XnlDeviceConnRequest = 6,
        XnlDeviceConnReply = 7,
        XnlDeviceSysmapRequest = 8,
        XnlDeviceSysmapBrdcst = 9,
        XnlDataMsg = 11,
        XnlDataMsgAck = 12,

        /// <summary>
        /// These audio types are outside the range of the control message types; the V1 stream
        /// types use values above 255, so a byte cannot hold them.
        /// </summary>
        XnlAudio = 250,
        XnlAmbeAudio = 251,
        XnlPcmAudioStream = 252,
        XnlPcmAudioStreamV1 = 508,
        XnlAmbeAudioStreamV1 = 507,

        /// <summary>
        /// The names the device connectors use: the handshake messages, a link check, and the
        /// audio types by direction (one type serves both directions).
        /// </summary>
        XnlPing = 1,
        DeviceMasterInfo = XnlMasterStatusBrdcst,
        DeviceAuthenticationKeyReply = XnlDeviceAuthKeyReply,
        XnlDeviceAuthkeyReply = XnlDeviceAuthKeyReply,
        DeviceConnectionReply = XnlDeviceConnReply,
        DeviceSysmapBroadcast = XnlDeviceSysmapBrdcst,
        AudioInAudio = XnlAudio,
        AudioOutAudio = XnlAudio,
        AmbeInAudio = XnlAmbeAudio,
        AmbeOutAudio = XnlAmbeAudio,
        NiAudioInStreamV1 = XnlPcmAudioStream,
        NiAudioInPcm = XnlPcmAudioStreamV1,
        NiAudioOutPcm = XnlPcmAudioStreamV1,
        NiAudioInAmbe = XnlAmbeAudioStreamV1,
        NiAudioOutAmbe = XnlAmbeAudioStreamV1
    }

    public enum XnlProtocolTypes : byte
    {
        Xnl = 0,
        Xcmp = 1,
        /// <summary>
        /// 0xFF marks the NSCP protocol, which is kept apart from the XNL and XCMP values.
        /// </summary>
        Nscp = 0xFF,

        /// <summary>
        /// IP data, which travels in XCMP data messages.
        /// </summary>
        Ip = Xcmp,

        /// <summary>
        /// XNL by its other name, and UDP data.
        /// </summary>
        XNL = Xnl,
        Udp = 2
    }

    public enum XnlResult : byte
    {
        XnlFailure = 0,
        XnlSuccess = 1,
        Success = XnlSuccess,
        Ok = XnlSuccess
    }
}
