namespace GALVETIX.Swift.CPS.Annotations
{
    using System;

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Equals 1 | 2 | 4 = 7; InstantiatedNoFixedConstructorSignature (8) is not included.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        Access = 1,

        Assign = 2,

        InstantiatedWithFixedConstructorSignature = 4,

        /// <summary>Indicates implicit instantiation of a type with any constructor signature.</summary>
        InstantiatedNoFixedConstructorSignature = 8,
    }
}
