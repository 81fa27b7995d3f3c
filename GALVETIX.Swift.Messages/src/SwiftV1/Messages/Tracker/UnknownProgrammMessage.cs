/*
 * Holds a programming message with no dedicated class and keeps its own copy of the received
 * bytes; instances built from an action have null SourceBytes.
 */
using System;


namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class UnknownProgrammMessage : ProgrammMessage
    {
        public UnknownProgrammMessage(ProgrammActions action) : base(action)
        {
        }

        public UnknownProgrammMessage(byte[] data)    :   base(data)
        {
            this.SourceBytes = new Byte[data.Length];
            Buffer.BlockCopy(data, 0, this.SourceBytes, 0, this.SourceBytes.Length);
        }

        public Byte[] SourceBytes { get;}
    }
}
