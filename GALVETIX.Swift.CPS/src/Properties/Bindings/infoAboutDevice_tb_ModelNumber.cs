using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class infoAboutDevice_tb_ModelNumber : ResourcesBindingExtension { public infoAboutDevice_tb_ModelNumber() { ResourceKey = "infoAboutDevice_tb_ModelNumber"; } } }
