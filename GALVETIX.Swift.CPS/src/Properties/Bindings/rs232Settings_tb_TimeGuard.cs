using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_TimeGuard : ResourcesBindingExtension { public rs232Settings_tb_TimeGuard() { ResourceKey = "rs232Settings_tb_TimeGuard"; } } }
