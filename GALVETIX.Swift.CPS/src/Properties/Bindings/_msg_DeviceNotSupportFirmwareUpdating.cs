using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_DeviceNotSupportFirmwareUpdating : ResourcesBindingExtension { public _msg_DeviceNotSupportFirmwareUpdating() { ResourceKey = "_msg_DeviceNotSupportFirmwareUpdating"; } } }
