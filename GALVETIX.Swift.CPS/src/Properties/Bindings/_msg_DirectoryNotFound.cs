using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_DirectoryNotFound : ResourcesBindingExtension { public _msg_DirectoryNotFound() { ResourceKey = "_msg_DirectoryNotFound"; } } }
