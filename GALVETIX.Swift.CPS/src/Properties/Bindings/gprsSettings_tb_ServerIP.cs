using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_ServerIP : ResourcesBindingExtension { public gprsSettings_tb_ServerIP() { ResourceKey = "gprsSettings_tb_ServerIP"; } } }
