using System;

namespace GALVETIX.Swift.EL.Objects.Exceptions
{
    /// <summary>
    /// A condition was added to a handler whose event collection does not allow it.
    /// </summary>
    public class NotAllowedToAddSwiftConditionException : Exception
    {
        public NotAllowedToAddSwiftConditionException(string message) : base(message)
        {
        }
    }
}
