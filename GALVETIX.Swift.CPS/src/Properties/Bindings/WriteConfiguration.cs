using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class WriteConfiguration : ResourcesBindingExtension { public WriteConfiguration() { ResourceKey = "WriteConfiguration"; } } }
