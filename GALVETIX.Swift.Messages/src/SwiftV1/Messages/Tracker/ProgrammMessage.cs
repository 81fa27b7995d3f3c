/*
 * Defines the programming actions and the base for programming requests. Their rendered parameters
 * start with the action byte, and subclasses append to it by calling the base first.
 * CreateProgrammMessage reads the action from the second byte of received data and picks the
 * matching subclass.
 */
using System;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{

    public enum ProgrammActions : byte
    {
        Error = 0,
        Read = 1,
        Write = 2,
        FwOpenWrite = 3,
        FwWrite = 4,
        FwCloseWrite = 5,
        Reset = 0x08
    }

    public abstract class ProgrammMessage : RequestMessage
    {
        protected ProgrammMessage(ProgrammActions action) : base(SwiftMessageTypes.PROGRAM_REQUEST)
        {
            this.Actions = action;
        }

        internal ProgrammMessage(Byte[] data)    :   base(data)
        {
            // The second byte is the action, and any byte value is accepted, even one outside the
            // enum.
            this.Actions = (ProgrammActions)data[1];
        }
       

        public ProgrammActions Actions {get; private set; }

        protected override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)this.Actions);
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            sb.AppendLine("Action: " + this.Actions);
        }

        /// <summary>
        /// Error, Reset and any unlisted byte fall to the default branch and yield an
        /// UnknownProgrammMessage that keeps the raw bytes.
        /// </summary>
        internal static ProgrammMessage CreateProgrammMessage(Byte[] data)
        {
            switch((ProgrammActions)data[1])
            {
                case ProgrammActions.Read:
                    return new ProgrammReadMessage(data);

                case ProgrammActions.Write:
                    return new ProgrammWriteMessage(data);

                case ProgrammActions.FwOpenWrite:
                    return new ProgrammFwOpenWriteMessage(data);

                case ProgrammActions.FwWrite:
                    return new ProgrammFwWriteMessage(data);

                case ProgrammActions.FwCloseWrite:
                    return new ProgrammFwCloseWriteMessage(data);

                default:
                    return new UnknownProgrammMessage(data);
            }
        }

        
    }
}
