using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _tip_gprsSettings_APN : ResourcesBindingExtension { public _tip_gprsSettings_APN() { ResourceKey = "_tip_gprsSettings_APN"; } } }
