using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class infoAboutDevice_tb_LastProgrammingDate : ResourcesBindingExtension { public infoAboutDevice_tb_LastProgrammingDate() { ResourceKey = "infoAboutDevice_tb_LastProgrammingDate"; } } }
