/*
 * Three destinations, RalreNex, Radio and RadioGroup, valued 0 to 2; RalreNex is the default.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public enum EnumSendEventDestination
    {
        RalreNex = 0,
        Radio = 1,
        RadioGroup = 2,
    }
}
