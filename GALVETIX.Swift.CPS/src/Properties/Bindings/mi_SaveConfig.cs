using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_SaveConfig : ResourcesBindingExtension { public mi_SaveConfig() { ResourceKey = "mi_SaveConfig"; } } }
