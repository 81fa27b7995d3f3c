using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_FileCanNotBeOpened : ResourcesBindingExtension { public _msg_FileCanNotBeOpened() { ResourceKey = "_msg_FileCanNotBeOpened"; } } }
