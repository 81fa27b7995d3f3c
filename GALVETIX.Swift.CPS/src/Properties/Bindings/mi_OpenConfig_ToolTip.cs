using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_OpenConfig_ToolTip : ResourcesBindingExtension { public mi_OpenConfig_ToolTip() { ResourceKey = "mi_OpenConfig_ToolTip"; } } }
