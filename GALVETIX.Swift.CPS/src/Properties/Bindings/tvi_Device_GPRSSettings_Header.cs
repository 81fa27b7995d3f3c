using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class tvi_Device_GPRSSettings_Header : ResourcesBindingExtension { public tvi_Device_GPRSSettings_Header() { ResourceKey = "tvi_Device_GPRSSettings_Header"; } } }
