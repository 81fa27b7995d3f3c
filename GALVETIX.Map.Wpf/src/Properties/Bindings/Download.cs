/*
 * Declares XAML markup extensions for the bulk-download texts. Each one subclasses
 * ResourcesBindingExtension and only sets ResourceKey in its constructor. The key is the same
 * string as its own class name, so the element name used in markup is the resource key.
 */
using System.Windows.Markup;

namespace GALVETIX.Map.Wpf.Properties.Bindings
{
	public class txtBulkLoad_InLocalCache : ResourcesBindingExtension
	{
		public txtBulkLoad_InLocalCache()
		{
			// A key that does not match the class name would break that one-to-one naming, so keep
			// each string equal to its class name.
			this.ResourceKey = "txtBulkLoad_InLocalCache";
		}
	}

	public class txtBulkLoad_LoadedFromWeb : ResourcesBindingExtension
	{
		public txtBulkLoad_LoadedFromWeb()
		{
			this.ResourceKey = "txtBulkLoad_LoadedFromWeb";
		}
	}

	public class txtBulkLoad_LoadedLevel : ResourcesBindingExtension
	{
		public txtBulkLoad_LoadedLevel()
		{
			this.ResourceKey = "txtBulkLoad_LoadedLevel";
		}
	}

	public class txtBulkLoad_Status : ResourcesBindingExtension
	{
		public txtBulkLoad_Status()
		{
			this.ResourceKey = "txtBulkLoad_Status";
		}
	}

	public class txtBulkLoad_TilesToDownload : ResourcesBindingExtension
	{
		public txtBulkLoad_TilesToDownload()
		{
			this.ResourceKey = "txtBulkLoad_TilesToDownload";
		}
	}

	public class txtBulkLoad_UpdatedFromWeb : ResourcesBindingExtension
	{
		public txtBulkLoad_UpdatedFromWeb()
		{
			this.ResourceKey = "txtBulkLoad_UpdatedFromWeb";
		}
	}

	public class txtBulkLoad_ZoomLevel : ResourcesBindingExtension
	{
		public txtBulkLoad_ZoomLevel()
		{
			this.ResourceKey = "txtBulkLoad_ZoomLevel";
		}
	}

}
