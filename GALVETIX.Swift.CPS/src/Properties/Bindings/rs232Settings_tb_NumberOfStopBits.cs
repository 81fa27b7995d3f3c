using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_NumberOfStopBits : ResourcesBindingExtension { public rs232Settings_tb_NumberOfStopBits() { ResourceKey = "rs232Settings_tb_NumberOfStopBits"; } } }
