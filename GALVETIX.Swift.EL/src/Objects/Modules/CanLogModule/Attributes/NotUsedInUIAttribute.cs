/*
 * Marker attribute without data for properties, not inherited by derived members.
 */
using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class NotUsedInUIAttribute : Attribute
    {
        public NotUsedInUIAttribute() { }
    }
}
