/*
 * Start is one and Stop is two, so a zero value names neither.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public enum EnumStartStop
    {
        Start = 1,
        Stop = 2,
    }
}
