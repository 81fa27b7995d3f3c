/*
 * Holds the localized display name of one enum value.
 */
namespace GALVETIX.Swift.EL.L18N.Values
{
	public class SwiftElL18NEnumValue
	{
		public string Name { get; set; }
	}
}
