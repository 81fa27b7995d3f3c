using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_DeviceID : ResourcesBindingExtension { public gprsSettings_tb_DeviceID() { ResourceKey = "gprsSettings_tb_DeviceID"; } } }
