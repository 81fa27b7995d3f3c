using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Region reference attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RegionReferenceAttribute : Attribute
    {
    }
}
