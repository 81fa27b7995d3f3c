/*
 * Each member pairs a uint with a display string, and the member value is 100 times that string's
 * number, for example "1000" gives 100000.
 */
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    public enum CanLogCapacityDivider : uint
    {
        [LocalizByResource("1000")]
        XX000 = 100000,
        [LocalizByResource("100")]
        XXX00 = 10000,
        [LocalizByResource("10")]
        XXXX0 = 1000,
        [LocalizByResource("1")]
        XXXXX = 100,
    }
}
