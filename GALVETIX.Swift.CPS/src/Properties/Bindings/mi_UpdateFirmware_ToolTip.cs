using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_UpdateFirmware_ToolTip : ResourcesBindingExtension { public mi_UpdateFirmware_ToolTip() { ResourceKey = "mi_UpdateFirmware_ToolTip"; } } }
