using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class chooseDeviceWindow_listview_Firmware : ResourcesBindingExtension { public chooseDeviceWindow_listview_Firmware() { ResourceKey = "chooseDeviceWindow_listview_Firmware"; } } }
