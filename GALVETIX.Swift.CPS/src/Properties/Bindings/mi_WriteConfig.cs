using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_WriteConfig : ResourcesBindingExtension { public mi_WriteConfig() { ResourceKey = "mi_WriteConfig"; } } }
