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
        /// <summary>
        /// The unchecked cast is needed because the value is written as a hex constant in a short
        /// enum.
        /// </summary>
        FatalError = unchecked((short)0x80)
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
        XnlAmbeAudioStreamV1 = 507
    }

    public enum XnlProtocolTypes : byte
    {
        Xnl = 0,
        Xcmp = 1,
        /// <summary>
        /// 0xFF marks the NSCP protocol, which is kept apart from the XNL and XCMP values.
        /// </summary>
        Nscp = 0xFF
    }

    public enum XnlResult : byte
    {
        XnlFailure = 0,
        XnlSuccess = 1
    }
}
