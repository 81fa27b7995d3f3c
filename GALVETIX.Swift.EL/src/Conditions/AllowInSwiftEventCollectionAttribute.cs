/*
 * Records the event collection types that a class, struct or field is allowed in. The constructor
 * rejects the list unless each listed type derives directly from a type named
 * SwiftElObservableCollection`1.
 */
using System;
using System.Linq;
using GALVETIX.Swift.EL.Objects.Exceptions;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    internal class AllowInSwiftEventCollectionAttribute : Attribute
    {
        public Type[] AllowEventCollectionTypes { get; private set; }
        public AllowInSwiftEventCollectionAttribute(params Type[] allowEventCollectionType)
        {
            if (allowEventCollectionType == null)
            {
                throw new ArgumentNullException("allowEventCollectionType");
            }

            // Only the direct base type is checked, and only by its simple name. A type with no
            // base type passes, a type two levels down fails, and a null element throws
            // NullReferenceException.
            if (allowEventCollectionType.Any(type => (type.BaseType != null) && (type.BaseType.Name != "SwiftElObservableCollection`1")))
            {
                throw new AllowInSwiftEventCollectionAttributeException(Resources.AllowInSwiftEventCollectionAttributeException_WrongTypeMessage);
            }

            AllowEventCollectionTypes = allowEventCollectionType;
        }
    }
}
