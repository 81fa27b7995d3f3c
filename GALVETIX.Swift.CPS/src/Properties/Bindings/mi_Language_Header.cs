using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Language_Header : ResourcesBindingExtension { public mi_Language_Header() { ResourceKey = "mi_Language_Header"; } } }
