using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_ServerPort : ResourcesBindingExtension { public gprsSettings_tb_ServerPort() { ResourceKey = "gprsSettings_tb_ServerPort"; } } }
