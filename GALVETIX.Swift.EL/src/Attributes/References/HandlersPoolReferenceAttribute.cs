using System;

namespace GALVETIX.Swift.EL.Attributes.References
{
    /// <summary>
    ///     Handlers pool reference attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HandlersPoolReferenceAttribute : Attribute
    {
        
    }
}
