using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class nrfSettings_tb_Channel : ResourcesBindingExtension { public nrfSettings_tb_Channel() { ResourceKey = "nrfSettings_tb_Channel"; } } }
