using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    /// <summary>
    /// The CAN-LOG enums name this attribute through their nearest Attributes namespace; it is the
    /// shared GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute, which readers look for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public class LocalizByResourceAttribute : EL.Attributes.LocalizByResourceAttribute
    {
        public LocalizByResourceAttribute(string culture) : base(culture)
        {
        }
    }
}
