/*
 * For firmware 4.2.11 and later, stored audio is read as AMBE audio over FTP, with a new command
 * object on each access and "1" as its second argument.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    public class Swift7TrackerDeviceV040211 : Swift7TrackerDeviceV040010
    {
        internal static readonly SwiftVersion V040211 = new SwiftVersion(4, 2, 11);
        public override SwiftStoredAudioBase SupportStoredAudio => new St002AmbeStoredAudioCommands(SupportFtp, "1");
    }
}
