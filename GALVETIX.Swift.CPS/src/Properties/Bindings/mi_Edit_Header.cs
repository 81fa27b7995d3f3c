using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Edit_Header : ResourcesBindingExtension { public mi_Edit_Header() { ResourceKey = "mi_Edit_Header"; } } }
