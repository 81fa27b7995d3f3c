using System;

namespace GALVETIX.Swift.EL.Annotations
{
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default combines access, assignment and fixed-signature instantiation, i.e. 0x1 | 0x2 |
        /// 0x4 = 0x7.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,

        /// <summary>
        /// Only entity marked with attribute considered used
        /// </summary>
        Access = 0x1,

        /// <summary>
        /// Indicates implicit assignment to a member
        /// </summary>
        Assign = 0x2,

        /// <summary>
        /// Indicates implicit instantiation of a type with fixed constructor signature. 
        /// That means any unused constructor parameters won't be reported as such.
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 0x4,

        /// <summary>
        /// Indicates implicit instantiation of a type without regard to the signature of the type constructor
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 0x8,
    }

    /// <summary>
    /// Specify what is considered to be used implicitly when marked
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default is declared before Itself but takes its value, 1.
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Bit 1 means the marked entity itself counts as used; Members adds 2, giving 3 for
        /// WithMembers.
        /// </summary>
        Itself = 1,

        /// <summary>
        /// Members of entity marked with attribute are considered used
        /// </summary>
        Members = 2,

        /// <summary>
        /// Entity marked with attribute and all its members considered used
        /// </summary>
        WithMembers = Itself | Members
    }
}
