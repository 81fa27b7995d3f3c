using System;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// Places a rule item's property in the editor: properties are shown in the order of the
    /// names given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PropertyOrderAttribute : Attribute
    {
        public PropertyOrderAttribute(string order)
        {
            Order = order;
        }

        public string Order { get; }
    }
}
