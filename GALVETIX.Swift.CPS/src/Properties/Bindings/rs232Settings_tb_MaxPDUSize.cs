using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_MaxPDUSize : ResourcesBindingExtension { public rs232Settings_tb_MaxPDUSize() { ResourceKey = "rs232Settings_tb_MaxPDUSize"; } } }
