namespace GALVETIX.Swift.Messages.Swift.Device
{
    /// <summary>
    /// Device model codes; the transfer entries mark devices in transfer mode rather than separate
    /// models.
    /// </summary>
    public enum enmDevices : byte
    {
        // Existing Device Types
        MODEL_NUMBER_TN_SWIFTOB =		0x21,		// SWIFT Onboard Client
        MODEL_NUMBER_TN_SWIFTAGENT =	0x22,		// SWIFT Agent
        MODEL_NUMBER_TN_SWIFTBEACON =	0x23,       // SWIFT Beacon
        MODEL_NUMBER_TN_SWIFT_6 =		0x24,		// SWIFT 6.0 

        MODEL_NUMBER_TN_TRACKER =		0x25,       // SWIFT BLE Tracker

        //Transfer Devices
        AgentTransfer = 0x29,
        TrackerTransfer = 0x2a,
    }
}
