using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FileNotFound : ResourcesBindingExtension { public _msg_FileNotFound() { ResourceKey = "_msg_FileNotFound"; } } }
