/*
 * Codes for XCMP device discovery: the kind of device init message, with aliases that reuse the
 * same three values, and the radio signalling mode. The modes run 0 to 6, with ConnectPlus set
 * apart at 0x80.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery
{
    public enum DeviceInitType : byte
    {
        DeviceInitStatus = 0,
        DeviceInitComplete = 1,
        DeviceUpdateStatus = 2,

        /// <summary>
        /// The names the device connectors use for these values.
        /// </summary>
        VersionAndStatus = DeviceInitStatus,
        StatusInfo = DeviceInitComplete,
        StatusChanged = DeviceUpdateStatus
    }

    public enum RadioSignalingMode : byte
    {
        Analog,
        Digital,
        CapacityPlus,
        CapacityPlusVoice,
        CapacityPlusData,
        DynamicMixed,
        LinkedCapacityPlus,
        ConnectPlus = 0x80
    }
}
