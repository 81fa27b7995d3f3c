using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class _msg_ConfigurationWasSuccessfullyWriten : ResourcesBindingExtension { public _msg_ConfigurationWasSuccessfullyWriten() { ResourceKey = "_msg_ConfigurationWasSuccessfullyWriten"; } } }
