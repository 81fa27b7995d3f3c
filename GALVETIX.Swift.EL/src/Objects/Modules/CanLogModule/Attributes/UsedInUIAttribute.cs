/*
 * Marker attribute without data, allowed only on enum declarations and not inherited.
 */
using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public class UsedInUIAttribute : Attribute
    {
        public UsedInUIAttribute() { }
    }
}
