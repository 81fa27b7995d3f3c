using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Global Variable Reference Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GlobalVariableReferenceAttribute : Attribute
    {
    }
}
