/*
 * Swift7 tracker variant for firmware 3.0.10 (0x0A) and later that adds stored audio. It can list
 * audio sessions by date range or by tick range, read one recording as WAV by tick, and play one
 * by tick, all forwarded to the client.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerDeviceV03000A : Swift7TrackerDevice, IStoredAudio
    {
        /// <summary>
        /// Create compares DeviceInfo.FirmwareId against this value; new hides an inherited member
        /// of the same name, so each class keeps its own threshold.
        /// </summary>
        internal new static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(3, 0, 0x0A);

        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, DateTime fromDt, DateTime toDt, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.ReadAudioSessions(sessions, fromDt, toDt, progress);
        }

        public override void ReadAudioSessions(IList<SwiftSdAudioCall> sessions, uint fromTick, uint toTick, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.ReadAudioSessions(sessions, fromTick, toTick, progress);
        }

        public override WavAudio ReadAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadAudioFile(tick, progress);
        }

        public override void PlayAudioFile(uint tick, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.PlayAudioFile(tick, progress);
        }
    }
}
