// Bindings to the texts of the pin settings (debounce times, output states, pull modes, voltages,
// active levels) that the pin converters bind their labels to, in the form of the other bindings.
namespace GALVETIX.Swift.CPS.Properties.Bindings
{
    /// <summary>
    /// Each class only sets ResourceKey. The string must match the language-file key and the
    /// Resources property of the same name exactly, because the text is looked up by that string
    /// and not by the class name.
    /// </summary>
    public class ActiveLevel : ResourcesBindingExtension { public ActiveLevel() { ResourceKey = "ActiveLevel"; } }
    public class DefaultState : ResourcesBindingExtension { public DefaultState() { ResourceKey = "DefaultState"; } }
    public class Disabled : ResourcesBindingExtension { public Disabled() { ResourceKey = "Disabled"; } }
    public class Hi : ResourcesBindingExtension { public Hi() { ResourceKey = "Hi"; } }
    public class Last : ResourcesBindingExtension { public Last() { ResourceKey = "Last"; } }
    public class Low : ResourcesBindingExtension { public Low() { ResourceKey = "Low"; } }
    public class Off : ResourcesBindingExtension { public Off() { ResourceKey = "Off"; } }
    public class Pull12V : ResourcesBindingExtension { public Pull12V() { ResourceKey = "Pull12V"; } }
    public class PullUp : ResourcesBindingExtension { public PullUp() { ResourceKey = "PullUp"; } }
    /// <summary>
    /// The U_ classes keep the key's underscore spelling, so markup uses the names as written.
    /// Renaming a class changes its markup name but not the key it reads.
    /// </summary>
    public class U_12V : ResourcesBindingExtension { public U_12V() { ResourceKey = "U_12V"; } }
    public class U_1V8 : ResourcesBindingExtension { public U_1V8() { ResourceKey = "U_1V8"; } }
    public class U_2V5 : ResourcesBindingExtension { public U_2V5() { ResourceKey = "U_2V5"; } }
    public class U_3V3 : ResourcesBindingExtension { public U_3V3() { ResourceKey = "U_3V3"; } }
    public class U_9V : ResourcesBindingExtension { public U_9V() { ResourceKey = "U_9V"; } }
    public class U_CMOS5V : ResourcesBindingExtension { public U_CMOS5V() { ResourceKey = "U_CMOS5V"; } }
    public class U_TTL5V : ResourcesBindingExtension { public U_TTL5V() { ResourceKey = "U_TTL5V"; } }
    /// <summary>
    /// The ms_ keys are looked up as plain texts like the others. The number in a name sets no
    /// debounce value here.
    /// </summary>
    public class ms_100 : ResourcesBindingExtension { public ms_100() { ResourceKey = "ms_100"; } }
    public class ms_200 : ResourcesBindingExtension { public ms_200() { ResourceKey = "ms_200"; } }
    public class ms_250 : ResourcesBindingExtension { public ms_250() { ResourceKey = "ms_250"; } }
    public class ms_300 : ResourcesBindingExtension { public ms_300() { ResourceKey = "ms_300"; } }
    public class ms_350 : ResourcesBindingExtension { public ms_350() { ResourceKey = "ms_350"; } }
    public class ms_400 : ResourcesBindingExtension { public ms_400() { ResourceKey = "ms_400"; } }
    public class ms_500 : ResourcesBindingExtension { public ms_500() { ResourceKey = "ms_500"; } }
    public class ms_700 : ResourcesBindingExtension { public ms_700() { ResourceKey = "ms_700"; } }
    public class ms_900 : ResourcesBindingExtension { public ms_900() { ResourceKey = "ms_900"; } }
}
