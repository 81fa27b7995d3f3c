using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.UserInput
{
    /// <summary>
    /// Physical user input broadcast (Puinput): after the operation code, the input source, its
    /// type, the two-byte input id and the input state.
    /// </summary>
    public class UserInputBroadcastMessage : XcmpMessage
    {
        public UserInputBroadcastMessage(byte[] data) : base(data)
        {
            Source = (PuiSource)data[16];
            Type = (PuiType)data[17];
            Id = (PuiId)(data[18] << 8 | data[19]);
            State = data[20];
        }

        public PuiSource Source { get; }

        public PuiType Type { get; }

        public PuiId Id { get; }

        public byte State { get; }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Source: " + Source);
            sb.AppendLine("Type: " + Type);
            sb.AppendLine("Id: " + Id);
            sb.AppendLine("State: " + State);
            return sb.ToString();
        }
    }
}
