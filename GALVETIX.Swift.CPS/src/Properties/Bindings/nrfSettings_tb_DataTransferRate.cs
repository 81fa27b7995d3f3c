using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class nrfSettings_tb_DataTransferRate : ResourcesBindingExtension { public nrfSettings_tb_DataTransferRate() { ResourceKey = "nrfSettings_tb_DataTransferRate"; } } }
