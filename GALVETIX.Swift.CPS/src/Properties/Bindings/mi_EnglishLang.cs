using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class mi_EnglishLang : ResourcesBindingExtension { public mi_EnglishLang() { ResourceKey = "mi_EnglishLang"; } } }
