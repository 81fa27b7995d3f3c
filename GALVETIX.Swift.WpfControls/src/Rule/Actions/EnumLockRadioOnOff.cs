/*
 * Two lock states: LockRadioOff is zero and so the default, and LockRadioOn is one.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public enum EnumLockRadioOnOff
    {
        LockRadioOff = 0,
        LockRadioOn = 1,
    }
}
