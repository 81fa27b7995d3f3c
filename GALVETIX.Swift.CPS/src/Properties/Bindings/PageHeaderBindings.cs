// Bindings to the texts that head the audio settings, last location and voice recording pages in
// the configuration tree, in the form of the other bindings.
namespace GALVETIX.Swift.CPS.Properties.Bindings
{
    public class audioSettings : ResourcesBindingExtension { public audioSettings() { ResourceKey = "audioSettings"; } }
    public class txtLastLocation : ResourcesBindingExtension { public txtLastLocation() { ResourceKey = "txtLastLocation"; } }
    public class VoiceRecording : ResourcesBindingExtension { public VoiceRecording() { ResourceKey = "VoiceRecording"; } }
}
