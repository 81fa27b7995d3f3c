namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    public enum DataFunction : byte
    {
        /// <summary>
        /// The unit functions are 1 to 3 and the session markers 0x10 and 0x11; DataState uses the
        /// same session values.
        /// </summary>
        SingleDataUnit = 1,
        PriorityDataUnit = 2,
        ImmediateDataUnit = 0x03,
        DataSessionStart = 0x10,
        DataSessionEnd = 0x11,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        SessionStart = DataSessionStart,
        SessionEnd = DataSessionEnd
    }

    public enum DataProtocol : byte
    {
        Gps = 0,
        Tms = 0x20,
        Tlm = 0x30,
        Raw = 0x50,
        HidInput = 0x52,
        Pv4 = 0x53,
        DmrCsbk = 0x70,
        DmrData = 0x80,
        Bluetooth = 0x91,

        /// <summary>
        /// 255 is the value for no protocol.
        /// </summary>
        None = 255,

        /// <summary>
        /// IP data, whole IP packets, and the option board boot loader's data.
        /// </summary>
        Ip = Pv4,
        RawIp = Raw,
        BootLoader = 0x60
    }

    public enum DataState : byte
    {
        DataSessionUnit = 2,
        DataSessionUnitSuccess = 3,
        DataSessionUnitFailure = 4,
        DataSessionStart = 0x10,
        DataSessionEnd = 0x11,
        DataUnitTransmitInterruptInProgress = 0x20,
        DataUnitTransmitInterruptDenied = 0x21,
        DataUnitTransmitInterruptUnable = 0x22,
        DataUnitTransmitInterruptChannelClear = 0x23,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        Send = DataSessionUnit
    }

    public enum ForwardFunctions : byte
    {
        /// <summary>
        /// With no explicit values these are 0 and 1.
        /// </summary>
        TargetedToDevice,
        SendFromDevice
    }

}
