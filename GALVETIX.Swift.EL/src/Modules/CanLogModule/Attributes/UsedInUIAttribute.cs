/*
 * Marker attribute with no data, for enum types only, not inherited.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public class UsedInUIAttribute : Attribute
    {
    }
}
