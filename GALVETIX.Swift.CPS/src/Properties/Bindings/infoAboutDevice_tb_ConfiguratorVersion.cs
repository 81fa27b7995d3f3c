using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class infoAboutDevice_tb_ConfiguratorVersion : ResourcesBindingExtension { public infoAboutDevice_tb_ConfiguratorVersion() { ResourceKey = "infoAboutDevice_tb_ConfiguratorVersion"; } } }
