using System;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// These values are separate bits, so a single value can combine several messages.
    /// </summary>
    [Flags]
    public enum CallControlMessages
    {
        KeyRequest     = 0x01,
        CallControl    = 0x02,
        RemoteDeKey    = 0x04,
        BundledRequest = 0x08,

        /// <summary>
        /// Call control carried in XCMP over XNL, as the PCM stream of the gateways uses it.
        /// </summary>
        CpdtXnlXcmp = 0x10
    }
}
