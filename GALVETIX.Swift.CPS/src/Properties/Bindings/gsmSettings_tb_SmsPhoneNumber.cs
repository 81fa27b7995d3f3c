using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class gsmSettings_tb_SmsPhoneNumber : ResourcesBindingExtension { public gsmSettings_tb_SmsPhoneNumber() { ResourceKey = "gsmSettings_tb_SmsPhoneNumber"; } } }
