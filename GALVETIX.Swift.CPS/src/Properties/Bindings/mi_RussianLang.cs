using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_RussianLang : ResourcesBindingExtension { public mi_RussianLang() { ResourceKey = "mi_RussianLang"; } } }
