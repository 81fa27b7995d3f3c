/*
 * Property-only, non-inherited attribute pairing a string ValueLocal with an integer
 * NumberSequence, both taken from the constructor and writable later.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class UnionPropetyAttribute : Attribute
    {
        public string ValueLocal { get; set; }
        public int NumberSequence { get; set; }

        public UnionPropetyAttribute(string param, int param2)
        {
            ValueLocal = param;
            NumberSequence = param2;
        }
    }
}
