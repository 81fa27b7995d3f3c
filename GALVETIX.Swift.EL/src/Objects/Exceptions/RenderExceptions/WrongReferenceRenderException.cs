using System;

namespace GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions
{
    /// <summary>
    /// A reference by name (handler, region, variable, module) names nothing or more than one object.
    /// </summary>
    public class WrongReferenceRenderException : RenderException
    {
        /// <summary>
        /// These constructors leave ReferenceName null.
        /// </summary>
        public WrongReferenceRenderException()
        {
        }

        public WrongReferenceRenderException(string message) : base(message)
        {
        }

        public WrongReferenceRenderException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public WrongReferenceRenderException(string referenceName, string message) : base(message)
        {
            ReferenceName = referenceName;
        }

        public WrongReferenceRenderException(object sender, string message) : base(sender, message)
        {
        }

        public WrongReferenceRenderException(object sender, string message, Exception innerException)
            : base(sender, message, innerException)
        {
        }

        /// <summary>
        /// This is set only by the (referenceName, message) constructor and is null otherwise, so
        /// handlers must allow for null.
        /// </summary>
        public string ReferenceName { get; }
    }
}
