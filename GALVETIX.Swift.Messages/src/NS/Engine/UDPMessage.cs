using System;
using System.Net;
using System.Text;

namespace GALVETIX.Swift.Messages.NS.Engine
{
    /// <summary>
    /// A message carried in a UDP datagram, with the addresses it came from and went to; the
    /// subclass names its protocol and request id.
    /// </summary>
    public abstract class UDPMessage : Message
    {
        protected UDPMessage()
        {
        }

        protected UDPMessage(Byte[] data, IPAddress sender, IPAddress recipient) : base(data)
        {
            Sender = sender;
            Recipient = recipient;
        }

        public IPAddress Sender { get; set; }

        public IPAddress Recipient { get; set; }

        public abstract Protocols Protocol { get; }

        public abstract Int64 RequestId { get; }

        public override String Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Protocol: " + Protocol);
            sb.AppendLine("Sender: " + Sender);
            sb.AppendLine("Recipient: " + Recipient);
            return sb.ToString();
        }
    }
}
