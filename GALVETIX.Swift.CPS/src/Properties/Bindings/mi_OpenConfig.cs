using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_OpenConfig : ResourcesBindingExtension { public mi_OpenConfig() { ResourceKey = "mi_OpenConfig"; } } }
