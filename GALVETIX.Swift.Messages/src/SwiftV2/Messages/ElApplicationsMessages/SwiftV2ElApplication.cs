namespace GALVETIX.Swift.Messages.SwiftV2.Messages.ElApplicationsMessages
{
    //Новые форумилы по изменению ID
    /// <summary>
    /// Different WP application protocols.
    /// </summary>
    public enum SwiftElAppProtocols : sbyte
    {
        Reserved = 0,
        RequestReply,
        /// <summary>
        /// The members that follow take consecutive values starting at 16, so inserting a member
        /// here would shift every later code.
        /// </summary>
        WavetrandRx50 = 16,
        MotorolaSymbolCs,
        CanLog,
        SwiftForwardData,
        TiedBeacon,
        RawBeacon,
        LogicalGroupsManagement,
        TxContact,
        Neon,

        //Temporaly
        HiddenTransmission = 77, //Letter - M
            RawBeaconsList     = 76 //Letter - L
            
    }
    public enum SwiftElRequestTypes : byte
    {
        PioRequest = 0x01,
        PioSetCommand = 0x02,
        Echo = 0xDD
    }
}
