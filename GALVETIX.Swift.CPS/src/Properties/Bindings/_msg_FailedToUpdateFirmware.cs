using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FailedToUpdateFirmware : ResourcesBindingExtension { public _msg_FailedToUpdateFirmware() { ResourceKey = "_msg_FailedToUpdateFirmware"; } } }
