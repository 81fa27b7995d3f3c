using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gprsSettings_tb_APN : ResourcesBindingExtension { public gprsSettings_tb_APN() { ResourceKey = "gprsSettings_tb_APN"; } } }
