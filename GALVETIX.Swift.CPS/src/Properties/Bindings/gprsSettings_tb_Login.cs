using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_Login : ResourcesBindingExtension { public gprsSettings_tb_Login() { ResourceKey = "gprsSettings_tb_Login"; } } }
