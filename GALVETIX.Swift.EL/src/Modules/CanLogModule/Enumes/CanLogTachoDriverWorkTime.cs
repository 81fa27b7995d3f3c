/*
 * Defines the tachograph's work-time states as numeric codes. The value 3 is shared by three
 * names, so formatting or parsing 3 cannot tell them apart.
 */
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Enumes
{
    /// <summary>
    /// Состояние тахографа: состояние рабочего времени
    /// </summary>
    public enum CanLogTachoDriverWorkTime : int
    {
        None = 0x00,
        DrivingPeriodWarning15Min = 0x01,
        DrivingPeriodExpired = 0x02,
        DrivingPeriod1Warning15Min = 0x03,
        DrivingPeriod1Warning = 0x3,
        DrivingPeriod2Warning15Min = 0x04,
        DrivingPeriod2Warning = 0x3
    }
}
