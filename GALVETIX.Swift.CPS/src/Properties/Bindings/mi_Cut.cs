using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Cut : ResourcesBindingExtension { public mi_Cut() { ResourceKey = "mi_Cut"; } } }
