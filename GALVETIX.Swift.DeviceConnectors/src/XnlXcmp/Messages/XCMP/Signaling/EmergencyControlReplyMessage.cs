/*
 * Parses the reply to an emergency control request. Only an Ok result carries the function at byte
 * 17 and a big-endian 16-bit options word at byte 18, and Dump shows them only in that case.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyControlReplyMessage : XcmpReplyMessage
    {
        private ushort m_options;

        public EmergencyFunctions EmergencyFunction { get; }
        /// <summary>
        /// Voice options are bits 0 and 1. Remote-monitor options are bits 2 and 3, left unshifted,
        /// so they read as 0, 4, 8 or 12.
        /// </summary>
        public EmergencyVoiceOptions OptionVoice => (EmergencyVoiceOptions)(m_options & 3);
        public EmergencyRemoteMonitorOptions OptionRemoteMonitor => (EmergencyRemoteMonitorOptions)(m_options & 12);

        public EmergencyControlReplyMessage(byte[] data)
            : base(data)
        {
            if (ResultCode != XcmpResultCodes.Ok)
                return;

            EmergencyFunction = (EmergencyFunctions)data[17];
            m_options = data.ReadBeUInt16(18);
        }

        public override string Dump()
        {
            if (ResultCode != XcmpResultCodes.Ok)
                return base.Dump();

            var s = new StringBuilder();
            s.Append(base.Dump());
            s.AppendLine($"EmergencyFunction: {EmergencyFunction}");
            s.AppendLine($"OptionVoice: {OptionVoice}");
            s.AppendLine($"OptionRemoteMonitor: {OptionRemoteMonitor}");
            return s.ToString();
        }
    }
}
