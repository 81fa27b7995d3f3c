/*
 * Chooses whether an increase is a percentage (0) or an absolute amount.
 */
namespace GALVETIX.Swift.WpfControls.NumericControl
{
    public enum IncreaseType
    {
        Percent = 0,
        Absolute
    }
}
