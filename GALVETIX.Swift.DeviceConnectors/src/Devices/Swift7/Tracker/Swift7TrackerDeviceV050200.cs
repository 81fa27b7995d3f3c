/*
 * Version 5 tracker firmware reads history as tick-indexed dumps and stored audio as AMBE audio
 * over FTP, passing "54" to both and rebuilding them on each read. Event logic support is withheld
 * while an XCMP TCP client reports reprogramming mode.
 */
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Objects;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    public class Swift7TrackerDeviceV050200 : Swift7TrackerDeviceV040211
    {
        public override SwiftElMemberInfo SupportEventLogic
        {
            get
            {
                var xcmpTcpClient = Client as SwiftClients.SwiftObXcmpTcpClient;
                // Null tells callers event logic is unavailable until the device leaves
                // reprogramming mode; other client types fall through to the base info.
                if (xcmpTcpClient != null && xcmpTcpClient.DeviceState == Messages.XnlXcmp.Messages.XCMP.DeviceManagement.DeviceStates.ReprogrammingMode)
                {
                    return null;
                }
                return base.SupportEventLogic;
            }
        }
        public override SwiftStoredAudioBase SupportStoredAudio => new St002AmbeStoredAudioCommands(SupportFtp, "54");

        public override SwiftHistoryCommands SupportHistory => new SwiftTickIndexedHistoryDumpCommands(Client, SupportFtp, "54");
    }
}
