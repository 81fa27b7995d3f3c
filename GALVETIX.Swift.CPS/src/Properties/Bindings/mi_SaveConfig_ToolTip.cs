using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_SaveConfig_ToolTip : ResourcesBindingExtension { public mi_SaveConfig_ToolTip() { ResourceKey = "mi_SaveConfig_ToolTip"; } } }
