using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Polygonal region reference attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PolygonalRegionReferenceAttribute : RegionReferenceAttribute
    {
    }
}
