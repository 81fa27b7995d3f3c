using System;

namespace GALVETIX.Swift.EL.Annotations
{
	/// <summary>
	/// Assembly-level Razor attribute; several may be applied, each naming a type and the field
	/// through which it is injected into pages.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class RazorInjectionAttribute : Attribute
	{
		public RazorInjectionAttribute([NotNull] string type, [NotNull] string fieldName)
		{
			Type = type;
			FieldName = fieldName;
		}

		[NotNull] public string Type { get; private set; }
		[NotNull] public string FieldName { get; private set; }
	}

	/// <summary>
	/// Assembly-level Razor attribute; several may be applied, one per directive name.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class RazorDirectiveAttribute : Attribute
	{
		public RazorDirectiveAttribute([NotNull] string directive)
		{
			Directive = directive;
		}

		[NotNull] public string Directive { get; private set; }
	}

	/// <summary>
	/// Razor attribute. Indicates that the marked method is common for cshtml and html files
	/// and has no effect inside code fragments of Razor pages. Use it to ignore warnings
	/// "Possible ArgumentException" and "Expression is always 'true'/'false'". 
	/// Example: <c>[RazorHelperCommon]</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RazorHelperCommonAttribute : Attribute
	{
	}

	/// <summary>
	/// Razor attribute marking the property that holds the page layout.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class RazorLayoutAttribute : Attribute
	{
	}

	/// <summary>
	/// Razor attribute. Indicates that the marked method declares Write method for not encoded html string.
	/// Use it to avoid warnings "Possible ArgumentException" and "Expression is always 'true'/'false'"
	/// for Write(NotEncodedHtmlString) methods. 
	/// Example: <c>[RazorWriteLiteralMethod]</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RazorWriteLiteralMethodAttribute : Attribute
	{
	}

	/// <summary>
	/// Razor attribute. Indicates that the marked method declares Write method for string.
	/// Use it to avoid warnings "Possible ArgumentException" and "Expression is always 'true'/'false'"
	/// for Write(String) methods. 
	/// Example: <c>[RazorWriteMethod]</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RazorWriteMethodAttribute : Attribute
	{
	}

	/// <summary>
	/// Razor attribute. Indicates that the marked parameter is a value which after Write or WriteLiteral methods
	/// will be markup encoded by visual studion. 
	/// Example: <c>[RazorWriteMethodParameter]</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class RazorWriteMethodParameterAttribute : Attribute
	{
	}
}
