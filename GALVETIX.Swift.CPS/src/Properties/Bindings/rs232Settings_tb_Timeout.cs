using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_Timeout : ResourcesBindingExtension { public rs232Settings_tb_Timeout() { ResourceKey = "rs232Settings_tb_Timeout"; } } }
