/*
 * Marker attribute with no data, for properties only, not inherited.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class NotUsedInUIAttribute : Attribute
    {
    }
}
