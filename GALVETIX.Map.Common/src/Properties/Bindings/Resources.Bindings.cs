/*
 * Markup extension bound to the localized StringForProtectorLocalization string.
 */
namespace GALVETIX.Map.Common.Properties.Bindings
{
	public class StringForProtectorLocalization : GALVETIX.Map.Common.Properties.ResourcesBindingExtension
	{
		public StringForProtectorLocalization()
		{
			this.ResourceKey = "StringForProtectorLocalization";
		}
	}
}
