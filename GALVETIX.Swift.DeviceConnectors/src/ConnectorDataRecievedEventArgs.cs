/*
 * Carries one received chunk of bytes together with the connection it came from and the UTC time
 * the object was built, rejecting null data or source. Dump renders all three for tracing, and
 * ToString names only the source.
 */
using System;
using System.Text;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;


namespace GALVETIX.Swift.DeviceConnectors
{
    public class ConnectorDataRecievedEventArgs
    {
      
        public DateTime Timestamp { get; }

        public SwiftConnection Source { get; }

        public byte[] Data { get;  }

        public ConnectorDataRecievedEventArgs([NotNull] byte[] data, [NotNull] SwiftConnection source)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // The time is taken when the event args are built, on the thread that read the data,
            // not when a subscriber handles the event.
            Timestamp = DateTime.UtcNow;
            Source = source;
            Data = data;
        
        }

        [NotNull]
        public string Dump()
        {
            var ret = new StringBuilder();
            ret.AppendLine("Timestamp :" + Timestamp);
            ret.AppendLine("Source: " + Source);
            // BitConverter renders the bytes as hyphen-separated hex pairs, e.g. {0x0A, 0xFF}
            // becomes "0A-FF".
            ret.AppendLine(BitConverter.ToString(Data));

            return ret.ToString();
        }

        [NotNull]
        public override string ToString()
        {
            return "Recivied from : " + Source;
        }
    }
}
