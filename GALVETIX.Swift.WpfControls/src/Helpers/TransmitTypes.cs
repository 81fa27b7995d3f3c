namespace GALVETIX.Swift.WpfControls.Helpers
{
    /// <summary>
    /// The transmit types
    /// </summary>
    public enum TransmitTypes : byte
    {
        /// <summary>
        /// No transmission
        /// </summary>
        None = 0,
        /// <summary>
        /// Private call transmission
        /// </summary>
        PrivateCall = 1,
        /// <summary>
        /// Group call transmission
        /// </summary>
        GroupCall = 2,
        /// <summary>
        /// Broadcast call transmission
        /// </summary>
        BroadcastCall = 3,
        /// <summary>
        /// Remote Monitor transmission
        /// </summary>
        RemoteMonitor = 4,
        /// <summary>
        /// Emergency Call
        /// </summary>
        EmergencyCall = 5,
        /// <summary>
        /// Intercom
        /// </summary>
        Intercom = 6,
        /// <summary>
        /// SIP call
        /// </summary>
        SipCall = 7,
        /// <summary>
        /// Private phone call
        /// </summary>
        PrivatePhoneCall = 8,
        /// <summary>
        /// Group phone call
        /// </summary>
        GroupPhoneCall = 9,
        /// <summary>
        /// Broadcast phone call
        /// </summary>
        BroadcastPhoneCall = 10,
        /// <summary>
        /// Emergency phone call
        /// </summary>
        EmergencyPhoneCall = 11
    }
}
