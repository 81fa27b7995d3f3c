using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_Password : ResourcesBindingExtension { public gprsSettings_tb_Password() { ResourceKey = "gprsSettings_tb_Password"; } } }
