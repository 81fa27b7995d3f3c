/*
 * Swift7 tracker variant for firmware 3.0.15 and later that builds on the 3.0.10 audio variant and
 * adds SD index access. It can read the full index and the GPS and audio history indexes, read GPS
 * or audio sessions within a tick range, and read an audio file by tick with an amplified option.
 * Each call is forwarded unchanged to the client.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerDeviceV03000F : Swift7TrackerDeviceV03000A, ISd7Device
    {
        /// <summary>
        /// Create tests this threshold after 4.0.1 and before 3.0.10, so firmware from 3.0.15 up to
        /// just below 4.0.1 lands here.
        /// </summary>
        internal new static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 15);

        public override SwiftSdIndex ReadIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadIndex(progress);
        }

        public override IList<SwiftSdGpsSession> ReadGpsHistoryIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadGpsHistoryIndex(progress);
        }

        public override void ReadGpsSessions(IList<SwiftSdGpsSession> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.ReadGpsSessions(sessions, fromTick, toTick, progress);
        }

        public override IList<SwiftSdAudioSession> ReadAudioHistoryIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadAudioHistoryIndex(progress);
        }

        public override void ReadAudioSessions(IList<SwiftSdAudioSession> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.ReadAudioSessions(sessions, fromTick, toTick, progress);
        }

        /// <summary>
        /// Overload with an amplified flag passed straight to the client; the two-argument version
        /// from the 3.0.10 class is still available.
        /// </summary>
        public override WavAudio ReadAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress, bool amplified)
        {
            return Client.ReadAudioFile(tick, progress, amplified);
        }
    }
}
