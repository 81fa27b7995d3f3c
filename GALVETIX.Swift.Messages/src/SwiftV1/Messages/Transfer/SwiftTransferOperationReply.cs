/*
 * Base class for replies to transfer operations. The constructor reads the action code from the
 * first byte, subclasses may fill in Result, and Dump prints both.
 * CreateSwiftTransferOperationMessage dispatches each raw reply on that first byte to one subclass
 * per action. Unknown codes go to a catch-all class. Replies are read-only, so Render throws.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public abstract class SwiftTransferOperationReply : Message
    {
        #region Properties
        public SwiftTransferOperationReplys Actions { get; }
        /// <summary>
        /// Defaults to Successful (0) unless a subclass sets it, so a reply that sets nothing
        /// reports success.
        /// </summary>
        public SwiftTransferOperationsResult Result { get; protected set; }
        #endregion

        public SwiftTransferOperationReply(byte[] data)
        {
            // An empty array throws IndexOutOfRangeException here.
            this.Actions = (SwiftTransferOperationReplys)data[0];
        }

        public override byte[] Render()
        {
            throw new NotSupportedException();
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            sb.AppendLine("Action: " + this.Actions.ToString());
            sb.AppendLine("Result: " + this.Result.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Factory method to SwiftTransferOperationReply creation
        /// </summary>
        /// <param name="data">Raw data bytes.</param>
        /// <returns>SwiftTransferOperationReply object</returns>
        public static SwiftTransferOperationReply CreateSwiftTransferOperationMessage(byte[] data)
        {
            // A byte such as 6 matches no case and produces the unknown-reply class rather than an
            // exception. The Error code is 255.
            switch ((SwiftTransferOperationReplys)data[0])
            {
                case SwiftTransferOperationReplys.Read:
                    return new SwiftTransferReadReplyMessage(data);
                case SwiftTransferOperationReplys.Write:
                    return new SwiftTransferWriteReplyMessage(data);
                case SwiftTransferOperationReplys.FwOpenWrite:
                    return new SwiftTransferFwOpenWriteReplyMessage(data);
                case SwiftTransferOperationReplys.FwWrite:
                    return new SwiftTransferFwWriteReplyMessage(data);
                case SwiftTransferOperationReplys.FwCloseWrite:
                    return new SwiftTransferFwCloseWriteReplyMessage(data);
                case SwiftTransferOperationReplys.Error:
                    return new SwiftTransferOperationErrorReplyMessage(data);
                default:
                    return new SwiftTransferOperationUnknownReplyMessage(data);
            }
        }
    }
}
