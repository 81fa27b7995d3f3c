using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _tip_gprsSettings_Password : ResourcesBindingExtension { public _tip_gprsSettings_Password() { ResourceKey = "_tip_gprsSettings_Password"; } } }
