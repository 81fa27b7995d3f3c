using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_SaveConfigAs : ResourcesBindingExtension { public mi_SaveConfigAs() { ResourceKey = "mi_SaveConfigAs"; } } }
