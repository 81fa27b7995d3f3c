using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_Paste : ResourcesBindingExtension { public mi_Paste() { ResourceKey = "mi_Paste"; } } }
