/*
 * Enabled is one and Disabled is two, so default zero matches neither.
 */
namespace GALVETIX.Swift.WpfControls.Rule
{
    public enum EnumEnabledDisabled
    {
        Enabled = 1,
        Disabled = 2,
    }
}
