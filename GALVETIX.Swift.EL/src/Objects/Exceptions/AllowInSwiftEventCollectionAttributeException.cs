using System;

namespace GALVETIX.Swift.EL.Objects.Exceptions
{
    /// <summary>
    /// AllowInSwiftEventCollectionAttribute was given a type that is no event collection.
    /// </summary>
    public class AllowInSwiftEventCollectionAttributeException : Exception
    {
        public AllowInSwiftEventCollectionAttributeException(string message) : base(message)
        {
        }
    }
}
