/*
 * On is one and Off is two, so a zero value names neither.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    public enum EnumOnOff
    {
        On = 1,
        Off = 2,
    }
}
