using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_InvalidSymbolsInFilePath : ResourcesBindingExtension { public _msg_InvalidSymbolsInFilePath() { ResourceKey = "_msg_InvalidSymbolsInFilePath"; } } }
