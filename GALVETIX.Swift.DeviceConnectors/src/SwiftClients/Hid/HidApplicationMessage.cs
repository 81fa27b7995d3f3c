/*
 * Wraps raw bytes received from a connection, together with that source, as a receive-only
 * message: Render throws NotSupportedException and ToString reports the source and byte count.
 */
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid
{
    public class HidApplicationMessage : Message
    {
        public HidApplicationMessage(SwiftConnection source, byte[] data)
        {
            Source = source;
            Payload = data;
        }

        public SwiftConnection Source { get; }
        public byte[] Payload { get; }

        public override byte[] Render()
        {
            throw new System.NotSupportedException();
        }

        public override string ToString()
        {
            return $"{Source}: {Payload.Length} bytes";
        }
    }
}
