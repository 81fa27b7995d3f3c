/*
 * Marker attribute for properties that carries no data; several may be applied to one property.
 */
using System;

namespace GALVETIX.Swift.Configurations
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class CanNotCloneAttribute : Attribute
    {
        public CanNotCloneAttribute()
        {
        }
    }
}
