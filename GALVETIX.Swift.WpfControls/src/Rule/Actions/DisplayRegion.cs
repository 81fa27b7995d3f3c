/*
 * Four regions valued 1 to 4, so a default zero value matches no named member.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public enum DisplayRegion
    {
        Region1 = 1,
        Region2 = 2,
        Region3 = 3,
        Region4 = 4,
    }
}
