using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gsmSettings_tb_VoicePhoneNumbers : ResourcesBindingExtension { public gsmSettings_tb_VoicePhoneNumbers() { ResourceKey = "gsmSettings_tb_VoicePhoneNumbers"; } } }
