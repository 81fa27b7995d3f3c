using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FailedToReadConfiguration : ResourcesBindingExtension { public _msg_FailedToReadConfiguration() { ResourceKey = "_msg_FailedToReadConfiguration"; } } }
