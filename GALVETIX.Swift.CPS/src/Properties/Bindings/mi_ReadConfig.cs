using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_ReadConfig : ResourcesBindingExtension { public mi_ReadConfig() { ResourceKey = "mi_ReadConfig"; } } }
