using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Copy : ResourcesBindingExtension { public mi_Copy() { ResourceKey = "mi_Copy"; } } }
