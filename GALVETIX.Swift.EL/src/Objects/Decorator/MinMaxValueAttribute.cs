using System;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// The range the editor accepts for a rule item's numeric property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MinMaxValueAttribute : Attribute
    {
        public MinMaxValueAttribute(ushort min, ushort max)
        {
            Min = min;
            Max = max;
        }

        public ushort Min { get; }

        public ushort Max { get; }
    }
}
