/*
 * Attribute holding one string, ValueLocal, set by the constructor; it may be placed on enums,
 * properties or fields and is not inherited.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Property |
    AttributeTargets.Field , Inherited = false)]
    public class ConverterAttribute : Attribute
    {
        public string ValueLocal { get; set; }

        public ConverterAttribute(string param)
        {
            ValueLocal = param;
        }
    }
}
