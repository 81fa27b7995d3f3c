using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_NoFirmwareForChosenDevice : ResourcesBindingExtension { public _msg_NoFirmwareForChosenDevice() { ResourceKey = "_msg_NoFirmwareForChosenDevice"; } } }
