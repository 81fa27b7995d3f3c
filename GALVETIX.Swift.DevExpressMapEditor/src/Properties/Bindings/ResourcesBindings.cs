/*
 * Markup extensions, each of which fixes ResourceKey to a property name on Resources.Instance.
 * ResourcesBindingExtension turns that key into a Binding, so XAML text follows culture changes
 * when Resources updates its property values.
 */
namespace GALVETIX.Swift.DevExpressMapEditor.Properties.Bindings
{
    internal class AddRadialRegionToolTip : ResourcesBindingExtension
    {
        public AddRadialRegionToolTip()
        {
            // The key is used as the binding path and must equal a Resources_DO property name
            // exactly.
            ResourceKey = "AddRadialRegionToolTip";
        }
    }

    internal class AddRegionToolTip : ResourcesBindingExtension
    {
        public AddRegionToolTip()
        {
            ResourceKey = "AddRegionToolTip";
        }
    }

    internal class CachMapToolTip : ResourcesBindingExtension
    {
        public CachMapToolTip()
        {
            ResourceKey = "CachMapToolTip";
        }
    }

    internal class DeleteRegionToolTip : ResourcesBindingExtension
    {
        public DeleteRegionToolTip()
        {
            ResourceKey = "DeleteRegionToolTip";
        }
    }

    internal class MapEditorToolTip : ResourcesBindingExtension
    {
        public MapEditorToolTip()
        {
            ResourceKey = "MapEditorToolTip";
        }
    }

    internal class OpenKMLFile : ResourcesBindingExtension
    {
        public OpenKMLFile()
        {
            ResourceKey = "OpenKMLFile";
        }
    }

    internal class ShowOrHideRegionToolTip : ResourcesBindingExtension
    {
        public ShowOrHideRegionToolTip()
        {
            ResourceKey = "ShowOrHideRegionToolTip";
        }
    }

    internal class ViewRegionToolTip : ResourcesBindingExtension
    {
        public ViewRegionToolTip()
        {
            ResourceKey = "ViewRegionToolTip";
        }
    }
}
