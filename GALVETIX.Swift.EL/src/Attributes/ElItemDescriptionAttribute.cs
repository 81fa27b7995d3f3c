using System;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// Description of ElItemDescriptionAttribute.
    /// </summary>
    [Obsolete]
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ElItemDescriptionAttribute : Attribute
    {
        ///<summary>
        /// The ElItemDescription Attribute constructor
        ///</summary>
        public ElItemDescriptionAttribute()
        {
            
        }
    }
}
