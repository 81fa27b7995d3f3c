using GALVETIX.Swift.CPS.Properties;
namespace GALVETIX.Swift.CPS.Properties.Bindings { public class rs232Settings_tb_CharacterLength : ResourcesBindingExtension { public rs232Settings_tb_CharacterLength() { ResourceKey = "rs232Settings_tb_CharacterLength"; } } }
