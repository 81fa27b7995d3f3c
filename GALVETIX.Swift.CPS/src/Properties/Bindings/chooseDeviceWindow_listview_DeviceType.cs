using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class chooseDeviceWindow_listview_DeviceType : ResourcesBindingExtension { public chooseDeviceWindow_listview_DeviceType() { ResourceKey = "chooseDeviceWindow_listview_DeviceType"; } } }
