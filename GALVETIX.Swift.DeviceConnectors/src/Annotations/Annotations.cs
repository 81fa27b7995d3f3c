/*
 * Defines marker attributes that carry no behavior of their own. Each one either has no members or
 * only stores its constructor arguments in get-only properties, and AttributeUsage limits where it
 * may be applied. Nothing in these classes reads the attributes back, so any effect depends on
 * code or tools that inspect the metadata. The [NotNull] marks are declarations only: no
 * constructor here checks its argument, so a null passed in is stored as is.
 */
using System;

namespace GALVETIX.Swift.DeviceConnectors.Annotations
{
  /// <summary>
  /// Marker for parameters only, with no members; applying it to any other kind of element is a
  /// compile error.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class InstantHandleAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Marker for methods only; AttributeUsage leaves AllowMultiple at its default of false, so it
  /// can appear at most once per method.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class PureAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class SourceTemplateAttribute : System.Attribute
  {
  }

  /// <summary>
  /// AllowMultiple = true lets an assembly, property or field carry several of these, each with its
  /// own Format string. The six location-format attributes below share this exact shape and differ
  /// only in their type name.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcAreaMasterLocationFormatAttribute : System.Attribute
  {
    /// <summary>
    /// Get-only auto-property, so the format is fixed once the constructor assigns it.
    /// </summary>
    [NotNull]
    public string Format { get; }

    /// <summary>
    /// Stores the argument as given; there is no check for null or empty text.
    /// </summary>
    public AspMvcAreaMasterLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcAreaPartialViewLocationFormatAttribute : System.Attribute
  {
    [NotNull]
    public string Format { get; }

    public AspMvcAreaPartialViewLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcAreaViewLocationFormatAttribute : System.Attribute
  {
    [NotNull]
    public string Format { get; }

    public AspMvcAreaViewLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcMasterLocationFormatAttribute : System.Attribute
  {
    [NotNull]
    public string Format { get; }

    public AspMvcMasterLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcPartialViewLocationFormatAttribute : System.Attribute
  {
    [NotNull]
    public string Format { get; }

    public AspMvcPartialViewLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  [AttributeUsage(System.AttributeTargets.Assembly | System.AttributeTargets.Property | System.AttributeTargets.Field, AllowMultiple = true)]
  public sealed class AspMvcViewLocationFormatAttribute : System.Attribute
  {
    [NotNull]
    public string Format { get; }

    public AspMvcViewLocationFormatAttribute([NotNull] string format)
    {
      Format = format;
    }
  }

  /// <summary>
  /// Unlike the format attributes, this marker and the ones that follow it, up to the action
  /// selector, have no members, so applying one only marks the element.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : System.Attribute
  {
  }

  /// <summary>
  /// The only attribute in this group that may be placed on classes as well as on methods.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method)]
  public sealed class AspMvcSuppressViewErrorAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class AspMvcViewComponentAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Allowed only on properties and parameters, while the template markers around it also allow
  /// fields.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Parameter)]
  public sealed class AspMvcActionSelectorAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Single use per element; the Name passed in is kept read-only.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Parameter)]
  public sealed class HtmlAttributeValueAttribute : System.Attribute
  {
    [NotNull]
    public string Name { get; }

    public HtmlAttributeValueAttribute([NotNull] string name)
    {
      Name = name;
    }
  }

  [AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Parameter)]
  public sealed class RazorSectionAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Allowed once each on a constructor, method or property. The CollectionAccessType value given
  /// to the constructor is stored unchanged and is its only data.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property)]
  public sealed class CollectionAccessAttribute : System.Attribute
  {
    public CollectionAccessType CollectionAccessType { get; }

    public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
    {
      CollectionAccessType = collectionAccessType;
    }
  }

  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class AssertionMethodAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Counterpart for parameters that records one AssertionConditionType value; what each value
  /// means is defined by that enum, not here.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AssertionConditionAttribute : System.Attribute
  {
    public AssertionConditionType ConditionType { get; }

    public AssertionConditionAttribute(AssertionConditionType conditionType)
    {
      ConditionType = conditionType;
    }
  }

  /// <summary>
  /// Marked Obsolete, so every use compiles with a warning carrying this message text; the
  /// attribute itself still works as a method marker with no members.
  /// </summary>
  [Obsolete(@"Use [ContractAnnotation('=> halt')] instead")]
  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class TerminatesProgramAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class LinqTunnelAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class NoEnumerationAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class RegexPatternAttribute : System.Attribute
  {
  }

  /// <summary>
  /// The two XAML markers split their targets: this one goes on classes, the next one only on
  /// properties.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Class)]
  public sealed class XamlItemsControlAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property)]
  public sealed class XamlItemBindingOfItemsControlAttribute : System.Attribute
  {
  }

  /// <summary>
  /// AllowMultiple = true lets one class list several pairs of tag name and control type, with one
  /// attribute instance per pair.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
  public sealed class AspChildControlTypeAttribute : System.Attribute
  {
    [NotNull]
    public string TagName { get; }

    [NotNull]
    public System.Type ControlType { get; }

    /// <summary>
    /// Both values are assigned as given, and neither property can change afterwards.
    /// </summary>
    public AspChildControlTypeAttribute([NotNull] string tagName, [NotNull] Type controlType)
    {
      TagName = tagName;
      ControlType = controlType;
    }
  }

  [AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Property)]
  public sealed class AspDataFieldAttribute : System.Attribute
  {
  }

  /// <summary>
  /// This marker and the one above have identical targets and no members; only their type names
  /// tell them apart.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Property)]
  public sealed class AspDataFieldsAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property)]
  public sealed class AspMethodPropertyAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Repeatable on a class, with one instance per required attribute name string.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
  public sealed class AspRequiredAttributeAttribute : System.Attribute
  {
    [NotNull]
    public string Attribute { get; }

    public AspRequiredAttributeAttribute([NotNull] string attribute)
    {
      Attribute = attribute;
    }
  }

  /// <summary>
  /// Its one flag is set by a constructor argument that has no default, so every use must state
  /// true or false.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Property)]
  public sealed class AspTypePropertyAttribute : System.Attribute
  {
    public bool CreateConstructorReferences { get; }

    public AspTypePropertyAttribute(bool createConstructorReferences)
    {
      CreateConstructorReferences = createConstructorReferences;
    }
  }

  /// <summary>
  /// Assembly-level and repeatable, so an assembly may declare any number of namespace names.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class RazorImportNamespaceAttribute : System.Attribute
  {
    [NotNull]
    public string Name { get; }

    public RazorImportNamespaceAttribute([NotNull] string name)
    {
      Name = name;
    }
  }

  /// <summary>
  /// Same shape as the namespace attribute above: assembly-only, repeatable, one stored string.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class RazorDirectiveAttribute : System.Attribute
  {
    [NotNull]
    public string Directive { get; }

    public RazorDirectiveAttribute([NotNull] string directive)
    {
      Directive = directive;
    }
  }

  /// <summary>
  /// The remaining Razor markers have no members and differ only in their single target kind:
  /// methods here and for the two write-method markers, a property for the layout marker, and a
  /// parameter for the last one.
  /// </summary>
  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class RazorHelperCommonAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Property)]
  public sealed class RazorLayoutAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class RazorWriteLiteralMethodAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Method)]
  public sealed class RazorWriteMethodAttribute : System.Attribute
  {
  }

  [AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class RazorWriteMethodParameterAttribute : System.Attribute
  {
  }
}
