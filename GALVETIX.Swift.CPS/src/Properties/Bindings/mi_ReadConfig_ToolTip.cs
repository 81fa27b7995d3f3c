using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_ReadConfig_ToolTip : ResourcesBindingExtension { public mi_ReadConfig_ToolTip() { ResourceKey = "mi_ReadConfig_ToolTip"; } } }
