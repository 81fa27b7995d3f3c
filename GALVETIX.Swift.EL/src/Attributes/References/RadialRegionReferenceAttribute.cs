using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Radial region reference attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RadialRegionReferenceAttribute : RegionReferenceAttribute
    {
    }
}
