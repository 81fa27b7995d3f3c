using System;

// ReSharper disable once CheckNamespace

namespace GALVETIX.Swift.DeviceConnectors.Annotations
{
    /// <summary>
    /// Indicates whether an expression is considered to be true or false
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Marked expression is considered to be true
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        /// Marked expression is considered to be false
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        /// Marked expression is considered to be null-value
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        /// Marked expression is considered to be non-null value
        /// </summary>
        IS_NOT_NULL = 3
    }

    /// <summary>
    /// UpdatedContent includes the ModifyExistingContent bit, so testing for ModifyExistingContent
    /// also matches it.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = ModifyExistingContent | 4
    }

    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is made up of three other flags and has the value 7.
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }

    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default is equal to Itself and has the value 1; WithMembers has the value 3.
        /// </summary>
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
