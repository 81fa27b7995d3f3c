using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class nrfSettings_tb_PowerLevel : ResourcesBindingExtension { public nrfSettings_tb_PowerLevel() { ResourceKey = "nrfSettings_tb_PowerLevel"; } } }
