using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _tip_gprsSettings_DeviceID : ResourcesBindingExtension { public _tip_gprsSettings_DeviceID() { ResourceKey = "_tip_gprsSettings_DeviceID"; } } }
