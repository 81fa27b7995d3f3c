using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class ConnectionInterface : ResourcesBindingExtension { public ConnectionInterface() { ResourceKey = "ConnectionInterface"; } } }
