using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class ReadConfiguration : ResourcesBindingExtension { public ReadConfiguration() { ResourceKey = "ReadConfiguration"; } } }
