namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    /// <summary>
    /// Call type byte; 3 is not defined, so values are not contiguous.
    /// </summary>
    public enum CallControlTypes : byte
    {
        NoCallFeature = 0,
        SelectiveCall = 1,
        CallAlert = 2,
        PrivateCall = 4,
        PrivatePhoneCall = 5,
        GroupCall = 6,
        DispatchCall = 7,
        CallAlertWithVoice = 8,
        TelegramCall = 9,
        GroupPhoneCall = 10,
        BroadcastCall = 11,
        IndividualStatusCall = 12,
        GroupStatusCall = 13,

        /// <summary>
        /// The call types of the gateways' audio frames: Undefined marks an illegal call or the end of one.
        /// </summary>
        Undefined = 0x0F,
        EnhancedPrivateCall = 0x0E,
        ALERT = CallAlert,
        PRIVATE = PrivateCall,
        GROUP = GroupCall,
        BROADCAST = BroadcastCall,
        PRIVATE_DATA_SUPL = 0x10,
        GROUP_DATA_SUPL = 0x11
    }
}
