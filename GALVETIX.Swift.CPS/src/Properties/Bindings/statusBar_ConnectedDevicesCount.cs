using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class statusBar_ConnectedDevicesCount : ResourcesBindingExtension { public statusBar_ConnectedDevicesCount() { ResourceKey = "statusBar_ConnectedDevicesCount"; } } }
