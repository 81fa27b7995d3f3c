using System;
using System.Text;

namespace GALVETIX.Swift.Messages
{
    /// <summary>
    /// Base of every protocol message: a message is built either empty, to be filled and rendered
    /// into bytes, or from the bytes received, which the subclass parses.
    /// </summary>
    public abstract class Message
    {
        protected Message()
        {
        }

        protected Message(byte[] data)
        {
            Date = DateTime.Now;
        }

        /// <summary>
        /// When a received message was read; MinValue for a message built to be sent.
        /// </summary>
        public DateTime Date { get; }

        /// <summary>
        /// Renders the message into the bytes sent on the wire. Messages that are only received
        /// have no wire form of their own.
        /// </summary>
        public virtual byte[] Render()
        {
            throw new NotSupportedException(GetType().Name + " can be received only.");
        }

        /// <summary>
        /// Readable text of the message for logs; subclasses append their members.
        /// </summary>
        public virtual string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine(GetType().Name);
            return sb.ToString();
        }
    }
}
