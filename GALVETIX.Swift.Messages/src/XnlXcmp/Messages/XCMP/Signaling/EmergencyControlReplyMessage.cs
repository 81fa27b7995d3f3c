/*
 * Parses a reply to an emergency control request. On Success, byte 17 holds the function and bytes
 * 18–19 a big-endian options word. On failure the properties keep their defaults and Dump shows
 * only the base output.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyControlReplyMessage : XcmpReplyMessage
    {
        private readonly ushort m_options;

        public EmergencyControlReplyMessage( byte[] data )
        : base( data )
        {
            if (ResultCode != XcmpResultCode.Success)
                return;
            EmergencyFunction = ( EmergencyFunctions ) data[ 17 ];
            m_options = SwiftFormatter.ReadBeUInt16( data, 18 );
        }

        public EmergencyFunctions EmergencyFunction { get; }
        /// <summary>
        /// The voice option is bits 0–1. The remote-monitor option is bits 2–3, taken without a
        /// shift, so its enum values are 0, 4, 8 or 12. For example, options 0x0006 give voice 2
        /// and remote monitor 4.
        /// </summary>
        public EmergencyVoiceOptions OptionVoice => ( EmergencyVoiceOptions ) ( m_options&0x0003 );
        public EmergencyRemoteMonitorOptions OptionRemoteMonitor => ( EmergencyRemoteMonitorOptions ) ( m_options & 0x000C );

        public override string Dump()
        {
            if (ResultCode != XcmpResultCode.Success)
                return base.Dump();

            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("EmergencyFunction: " + EmergencyFunction);
            sb.AppendLine("OptionVoice: " + OptionVoice);
            sb.AppendLine("OptionRemoteMonitor: " + OptionRemoteMonitor);

            return sb.ToString();
        }
    }
}
