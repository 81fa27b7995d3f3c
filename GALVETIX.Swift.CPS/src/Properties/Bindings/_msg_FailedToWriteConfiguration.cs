using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FailedToWriteConfiguration : ResourcesBindingExtension { public _msg_FailedToWriteConfiguration() { ResourceKey = "_msg_FailedToWriteConfiguration"; } } }
