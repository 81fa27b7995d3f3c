/*
 * Represents the request that opens a firmware write; a parsed message takes its key from the
 * fifth byte, and Dump prints that key after the action.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ProgrammFwOpenWriteMessage : ProgrammMessage
    {
        public ProgrammFwOpenWriteMessage() : base(ProgrammActions.FwOpenWrite)
        {
        }

        internal ProgrammFwOpenWriteMessage(byte[] data) : base(data)
        {
            this.Key = data[4];
        }

        public byte Key {get; private set;}

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            sb.AppendLine("Key: " + this.Key);
        }
    }
}
