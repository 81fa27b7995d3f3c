using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_WriteConfig_ToolTip : ResourcesBindingExtension { public mi_WriteConfig_ToolTip() { ResourceKey = "mi_WriteConfig_ToolTip"; } } }
