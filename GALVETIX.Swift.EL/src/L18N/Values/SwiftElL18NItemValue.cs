/*
 * Holds a configuration item type's localized name and hint text.
 */
namespace GALVETIX.Swift.EL.L18N.Values
{
	public class SwiftElL18NItemValue
	{
		public string Name { get; set; }
		public string Hint { get; set; }
	}
}
