using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_DeviceNotSupportConfiguration : ResourcesBindingExtension { public _msg_DeviceNotSupportConfiguration() { ResourceKey = "_msg_DeviceNotSupportConfiguration"; } } }
