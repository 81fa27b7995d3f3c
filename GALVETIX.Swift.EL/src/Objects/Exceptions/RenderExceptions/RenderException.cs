using System;

namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// A configuration object could not be rendered into the binary message. Sender is the object
    /// that failed, where known.
    /// </summary>
    public class RenderException : Exception
    {
        public RenderException()
        {
        }

        public RenderException(string message) : base(message)
        {
        }

        public RenderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public RenderException(object sender, string message) : base(message)
        {
            Sender = sender;
        }

        public RenderException(object sender, string message, Exception innerException) : base(message, innerException)
        {
            Sender = sender;
        }

        public object Sender { get; }
    }
}
