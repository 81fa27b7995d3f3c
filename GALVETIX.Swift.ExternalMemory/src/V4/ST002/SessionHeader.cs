using System;
using System.IO;
using GALVETIX.Swift.Backbone.Devices;

namespace GALVETIX.Swift.ExternalMemory.V4.ST002
{
    /// <summary>
    /// A record of a device's session index file (.SSI): one working session of the device, from
    /// the time and tick it started.
    /// </summary>
    public abstract class SessionHeader
    {
        /// <summary>
        /// Reads the next record at the stream's position in the layout of the device's index.
        /// </summary>
        public static SessionHeader Create(Stream stream, SwiftDeviceID deviceId)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));

            switch (deviceId)
            {
                case SwiftDeviceID.SwiftTKMT6:
                    return new SessionHeaderSt(stream);
                default:
                    throw new ArgumentOutOfRangeException(nameof(deviceId), deviceId, "No session index for the device.");
            }
        }
    }
}
