/*
 * Builds or parses an emergency control request. The body is a function byte followed by a
 * big-endian 16-bit options word. OptionVoice and OptionRemoteMonitor read and write separate bit
 * fields of that word, and RenderParameters writes it unchanged.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyControlRequestMessage : XcmpMessage
    {
        private ushort m_options;

        public EmergencyControlRequestMessage()
        : base( XcmpOperations.Emgreq, XnlProtocolTypes.Xcmp)
        {
            // A new request defaults to the Status function with all option bits clear.
            EmergencyFunction = EmergencyFunctions.Status;
        }

        public EmergencyControlRequestMessage( byte[] data )
        : base( data )
        {
            // When parsing, the function is at byte 16 and the options word at bytes 17–18.
            EmergencyFunction = ( EmergencyFunctions ) data[ 16 ];
            m_options = SwiftFormatter.ReadBeUInt16( data, 17 );
        }

        public EmergencyFunctions EmergencyFunction { get; set; }
        public EmergencyVoiceOptions OptionVoice
        {
            get { return ( EmergencyVoiceOptions ) ( m_options & 0x0003 ); }
            set
            {
                // The setter clears the two voice bits and then ORs in the masked value, so the
                // other bits keep their state. For example, options 0x0007 with voice set to 1
                // become 0x0005.
                m_options &= unchecked(( ushort ) ~0x0003);
                m_options |= ( ushort ) ( ( short ) value & 0x0003 );
            }
        }
        public EmergencyRemoteMonitorOptions OptionRemoteMonitor
        {
            get { return ( EmergencyRemoteMonitorOptions ) ( m_options & 0x000C ); }
            set
            {
                // The mask is not shifted, so the value must already sit in bits 2–3. A value such
                // as 1 is masked to 0, while 4 sets bit 2.
                m_options &= unchecked(( ushort ) ~0x000C);
                m_options |= ( ushort ) ( ( short ) value & 0x000C );
            }
        }

        protected override void RenderParameters( Stream stream )
        {
            base.RenderParameters( stream );
            stream.WriteByte( ( byte ) EmergencyFunction );
            SwiftFormatter.WriteBeUInt16( stream, m_options );
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("EmergencyFunction: " + EmergencyFunction);
            sb.AppendLine("OptionVoice: " + OptionVoice);
            sb.AppendLine("OptionRemoteMonitor: " + OptionRemoteMonitor);

            return sb.ToString();
        }
    }
}
