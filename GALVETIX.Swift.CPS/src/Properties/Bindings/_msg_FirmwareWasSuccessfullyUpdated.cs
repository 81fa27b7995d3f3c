using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FirmwareWasSuccessfullyUpdated : ResourcesBindingExtension { public _msg_FirmwareWasSuccessfullyUpdated() { ResourceKey = "_msg_FirmwareWasSuccessfullyUpdated"; } } }
