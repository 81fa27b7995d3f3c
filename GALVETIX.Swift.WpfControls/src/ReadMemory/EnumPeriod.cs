/*
 * Four period choices valued 0 to 3; Period is zero and therefore the default.
 */
namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    public enum EnumPeriod
    {
        Period = 0,
        LastDay = 1,
        LastWeek = 2,
        LastMonth = 3,
    }
}
