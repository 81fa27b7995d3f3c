using System;

namespace GALVETIX.Swift.Configurations.Annotations
{
    /// <summary>
    /// Can be applied to symbols of types derived from IEnumerable as well as to symbols of Task and Lazy classes
    /// to indicate that the value of a collection item, of the Task.Result property or the Lazy.Value property can never be null.
    /// </summary>
    [AttributeUsage(
      AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class ItemNotNullAttribute : Attribute { }

    /// <summary>
    /// Can be appplied to symbols of types derived from IEnumerable as well as to symbols of Task
    /// and Lazy classes to indicate that the value of a collection item, of the Task.Result property
    /// or the Lazy.Value property can be null.
    /// </summary>
    [AttributeUsage(
      AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class ItemCanBeNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the function argument should be string literal and match one
    /// of the parameters of the caller function. For example, ReSharper annotates
    /// the parameter of <see cref="ArgumentNullException"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class InvokerParameterNameAttribute : Attribute { }

    /// <summary>
    /// Indicates that an expression is never null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that an expression may be null.
    /// </summary>
    [AttributeUsage(
      AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
      AttributeTargets.Delegate | AttributeTargets.Field)]
    public sealed class CanBeNullAttribute : Attribute { }

    /// <summary>
    /// Marks the method that raises PropertyChanged for the property named by its argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute { }

    /// <summary>
    /// This attribute keeps no state. The basePath argument is accepted and discarded.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class PathReferenceAttribute : Attribute
    {
        public PathReferenceAttribute() { }
        /// <summary>
        /// The argument is not stored, so both constructors produce identical attributes.
        /// </summary>
        public PathReferenceAttribute([PathReference] string basePath) { }
    }

    /// <summary>
    /// Only a parameterless constructor exists, so this attribute can be applied only without
    /// arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class ContractAnnotationAttribute : Attribute { }

    /// <summary>
    /// AllowMultiple is true, so one method or property may carry this attribute several times. It
    /// holds no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property,
                    AllowMultiple = true)]
    public sealed class AssertionMethodAttribute : Attribute { }

    /// <summary>
    /// Indicates the condition parameter of the assertion method. The method itself should be marked by [AssertionMethod] attribute.
    /// The mandatory argument of the attribute is the assertion type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// The assertion type is required and is fixed once the attribute is constructed.
        /// </summary>
        public AssertionConditionAttribute(
          AssertionConditionType assertionConditionType)
        {
            AssertionConditionType = assertionConditionType;
        }
        public AssertionConditionType AssertionConditionType { get; private set; }
    }

    /// <summary>
    /// Indicates the condition parameter of the assertion method.
    /// The method itself should be marked by [AssertionMethod] attribute. The mandatory argument of the attribute is the assertion type.
    /// </summary>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Indicates that the marked parameter should be evaluated to true.
        /// </summary>
        IS_TRUE = 0x0,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to false.
        /// </summary>
        IS_FALSE = 0x1,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to null value.
        /// </summary>
        IS_NULL = 0x2,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to not null value.
        /// </summary>
        IS_NOT_NULL = 0x3,
    }

    /// <summary>
    /// Kind of access to a collection.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>
        /// Method does not use or modify content of the collection.
        /// </summary>
        None = 0,

        /// <summary>
        /// Method only reads content of the collection but does not modify it.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Method can change content of the collection but does not add new elements.
        /// </summary>
        ModifyExistingContent = 2,

        /// <summary>
        /// Method can add new elements to the collection.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }

    /// <summary>
    /// Indicates that a method is pure, that is, it does not have any side-effects.
    /// The return value of this method should be used.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute { }

    /// <summary>
    /// Indicated that parameter is regular expression pattern.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RegexPatternAttribute : Attribute { }

    /// <summary>
    /// Prevents the Member Reordering feature from tossing members of the marked class.
    /// </summary>
    /// <remarks>
    /// The attribute must be mentioned in your member reordering patterns.
    /// </remarks>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoReorder : Attribute { }

    /// <summary>
    /// Indicates that the marked symbol is used implicitly (e.g. via reflection, in external library),
    /// so this symbol will not be marked as unused (as well as by other usage inspections).
    /// </summary>
    [AttributeUsage(
      AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Method |
      AttributeTargets.Property | AttributeTargets.Enum | AttributeTargets.Interface |
      AttributeTargets.Delegate | AttributeTargets.Constructor)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
        /// <summary>
        /// The parameterless form uses Default for both flag sets. Kinds are Access | Assign |
        /// InstantiatedWithFixedConstructorSignature = 1 | 2 | 4 = 7, and the target is Itself = 1.
        /// </summary>
        public UsedImplicitlyAttribute()
          : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

        /// <summary>
        /// Only the kind flags are given here; the target falls back to Default, which is Itself.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags targetFlags)
          : this(targetFlags, ImplicitUseTargetFlags.Default) { }

        /// <summary>
        /// The first argument is stored in UseKindFlags and the second in TargetFlags.
        /// </summary>
        public UsedImplicitlyAttribute(ImplicitUseKindFlags targetFlags, ImplicitUseTargetFlags useTargetFlags)
        {
            UseKindFlags = targetFlags;
            TargetFlags = useTargetFlags;
        }

        /// <summary>
        /// Both flag properties have private setters, so they cannot change after construction.
        /// </summary>
        public ImplicitUseKindFlags UseKindFlags { get; private set; }
        public ImplicitUseTargetFlags TargetFlags { get; private set; }
    }

    /// <summary>
    /// These are bit flags, and Default combines the first three into 7.
    /// InstantiatedNoFixedConstructorSignature (8) is not part of Default and must be added
    /// explicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default behavior
        /// </summary>
        Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
        /// <summary>
        /// Do not report any use warnings
        /// </summary>
        Access = 1,
        /// <summary>
        /// Do not report assign warnings
        /// </summary>
        Assign = 2,
        /// <summary>
        /// Do not report instantiated with specific constructor signature
        /// </summary>
        InstantiatedWithFixedConstructorSignature = 4,
        /// <summary>
        /// Do not report instantiations with any constructor
        /// </summary>
        InstantiatedNoFixedConstructorSignature = 8
    }

    /// <summary>
    /// Default equals Itself (1), and WithMembers is Itself | Members = 3.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        /// <summary>
        /// Default semantic (depends on the location of <see cref="UsedImplicitlyAttribute"/>
        /// </summary>
        Default = Itself,
        /// <summary>
        /// Apply do describal item
        /// <example>
        /// [UsedImplicitly(ImplicitUseTargetFlags.Itself)] on class will mark the class as used if the class is used by itself
        /// </example>
        /// </summary>
        Itself = 1,
        /// <summary>
        /// If applied on class or interface, then all direct members will be maked as used
        /// </summary>
        Members = 2,
        /// <summary>
        /// If applied on class or interface, then all direct and nested members in hierarchy will be marked as used 
        /// </summary>
        WithMembers = Itself | Members
    }
}
