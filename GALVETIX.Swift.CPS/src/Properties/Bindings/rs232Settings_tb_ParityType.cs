using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_ParityType : ResourcesBindingExtension { public rs232Settings_tb_ParityType() { ResourceKey = "rs232Settings_tb_ParityType"; } } }
