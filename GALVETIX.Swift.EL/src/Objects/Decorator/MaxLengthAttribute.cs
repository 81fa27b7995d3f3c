using System;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// The largest value (or text length) the editor accepts for a rule item's property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(long length)
        {
            Length = length;
        }

        public long Length { get; }
    }
}
