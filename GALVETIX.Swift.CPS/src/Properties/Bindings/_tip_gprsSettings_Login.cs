using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _tip_gprsSettings_Login : ResourcesBindingExtension { public _tip_gprsSettings_Login() { ResourceKey = "_tip_gprsSettings_Login"; } } }
