/*
 * Swift7 tracker variant for firmware 4.0.1 and later. It reports EL version 4 and writes the EL
 * configuration as a single byte array instead of a list, in both WriteElConfiguration and
 * WriteEventLogic.
 */
using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    public class Swift7TrackerDeviceV040001 : Swift7TrackerDeviceV03000F
    {
        internal new static readonly SwiftVersion MinimumFirmwareVer = new SwiftVersion(4, 0, 1);

        public override byte ElVersion => 4;

        public override void WriteEventLogic(byte[] elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteElConfiguration(elConfiguration, progress);
            Client.WriteUserData(TrackerUserDataFile, data, progress);
        }

        public override void WriteElConfiguration(byte[] elConfiguration, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteElConfiguration(elConfiguration, progress);
        }

        public override void ClearEl()
        {
            // Clearing writes this fixed five-byte block instead of the longer block used for EL
            // version 2.
            Client.WriteElConfiguration(new byte[] { 0x05, 0x00, 0x00, 0x04, 0x00 }, null);
        }
    }
}
