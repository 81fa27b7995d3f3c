/*
 * Builds or parses an emergency control request made of a function byte and a 16-bit options word
 * that packs voice and remote-monitor settings. A new request asks for Status until
 * EmergencyFunction is changed. RenderParameters writes the base parameters, then the function,
 * then the options big-endian. The parsing constructor reads the function at byte 16 and the
 * options at byte 17.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Signaling
{
    public class EmergencyControlRequestMessage : XcmpMessage
    {
        /// <summary>
        /// Bits 0 and 1 hold the voice option and bits 2 and 3 hold the remote-monitor option. Each
        /// setter leaves all other bits as they were.
        /// </summary>
        private ushort m_options;

        public EmergencyFunctions EmergencyFunction { get; set; }

        public EmergencyVoiceOptions OptionVoice
        {
            get { return (EmergencyVoiceOptions)(m_options & 0x3); }
            // Clears only the voice bits before setting them, so options 0x0006 with voice set to
            // 1 become 0x0005.
            set
            {
                var mask = ~0x3;
                m_options &= (ushort)mask;
                m_options |= (ushort)(((ushort)value) & 0x3);
            }
        }

        public EmergencyRemoteMonitorOptions OptionRemoteMonitor
        {
            get { return (EmergencyRemoteMonitorOptions)(m_options & 12); }
            // The value is masked with 12 without shifting, so it must already sit in bits 2 and
            // 3. A value of 1 is stored as 0.
            set
            {
                var mask = ~12;
                m_options &= (ushort)mask;
                m_options |= (ushort)(((ushort)value) & 12);
            }
        }

        public EmergencyControlRequestMessage()
            : base(XcmpOperations.EmergencyControlRequest, XnlProtocolTypes.XcmpMessage)
        {
            EmergencyFunction = EmergencyFunctions.Status;
        }

        public EmergencyControlRequestMessage(byte[] data)
            : base(data)
        {
            EmergencyFunction = (EmergencyFunctions)data[16];
            m_options = data.ReadBeUInt16(17);
        }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            stream.WriteByte((byte)EmergencyFunction);
            stream.WriteBeUInt16(m_options);
        }

        public override string Dump()
        {
            var b = new StringBuilder();
            b.Append(base.Dump());
            b.AppendLine($"EmergencyFunction: {EmergencyFunction}");
            b.AppendLine($"OptionVoice: {OptionVoice}");
            b.AppendLine($"OptionRemoteMonitor: {OptionRemoteMonitor}");
            return b.ToString();
        }
    }
}
