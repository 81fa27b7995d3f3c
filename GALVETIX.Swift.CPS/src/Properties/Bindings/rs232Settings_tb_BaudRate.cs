using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_BaudRate : ResourcesBindingExtension { public rs232Settings_tb_BaudRate() { ResourceKey = "rs232Settings_tb_BaudRate"; } } }
