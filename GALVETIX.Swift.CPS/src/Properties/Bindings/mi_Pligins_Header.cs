using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Pligins_Header : ResourcesBindingExtension { public mi_Pligins_Header() { ResourceKey = "mi_Pligins_Header"; } } }
