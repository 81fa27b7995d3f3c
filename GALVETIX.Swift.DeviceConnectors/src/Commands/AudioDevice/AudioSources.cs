/*
 * Audio source selector; None is zero, so it is the default.
 */
namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    public enum AudioSources
    {
        None,
        Radio,
        Client
    }
}
