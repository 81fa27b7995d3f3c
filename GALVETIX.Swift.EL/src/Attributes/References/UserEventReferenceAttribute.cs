using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Reference to <see cref="Variables.Modules.SwiftElUserEventModule"></see>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EventModuleReferenceAttribute : Attribute
    {
        /// <summary>
        ///     Create a new instance of <see cref="EventModuleReferenceAttribute" />
        /// </summary>
        // ReSharper disable once EmptyConstructor
        public EventModuleReferenceAttribute()
        {
        }
    }

    /// <summary>
    ///     Reference to <see cref="Variables.Modules.SwiftElUserEventModule"></see>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UserEventModuleReferenceAttribute : EventModuleReferenceAttribute
    {
        /// <summary>
        ///     Create a new instance of <see cref="UserEventModuleReferenceAttribute" />
        /// </summary>
        // ReSharper disable once EmptyConstructor
        public UserEventModuleReferenceAttribute()
        {
        }
    }
}
