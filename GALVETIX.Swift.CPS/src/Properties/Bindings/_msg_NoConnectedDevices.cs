using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_NoConnectedDevices : ResourcesBindingExtension { public _msg_NoConnectedDevices() { ResourceKey = "_msg_NoConnectedDevices"; } } }
