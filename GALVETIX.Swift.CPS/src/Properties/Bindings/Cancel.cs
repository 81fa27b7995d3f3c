using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class Cancel : ResourcesBindingExtension { public Cancel() { ResourceKey = "Cancel"; } } }
