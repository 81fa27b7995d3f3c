using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class nrfSettings_tb_ReceiverSensitivity : ResourcesBindingExtension { public nrfSettings_tb_ReceiverSensitivity() { ResourceKey = "nrfSettings_tb_ReceiverSensitivity"; } } }
