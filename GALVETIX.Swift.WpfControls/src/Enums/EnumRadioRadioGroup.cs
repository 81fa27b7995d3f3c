/*
 * Distinguishes a single radio item (1) from a radio group (2).
 */
namespace GALVETIX.Swift.WpfControls.Enums
{
    public enum EnumRadioRadioGroup
    {
        Radio = 1,
        RadioGroup = 2,
    }
}
