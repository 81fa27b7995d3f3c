using System.Xml.Serialization;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Enums
{
    #region TriggerFeatures

    /// <summary>
    /// Only the top two bits carry the mode: 0x80 revert, 0xC0 main channel and 0 stopped. The
    /// position triggers below them are the base mode's own (see there), combined as flags.
    /// </summary>
    [System.Flags]
    public enum TriggerFeature : byte
    {
        [XmlEnum("Report_Channel_Revert")] MIXEDDATA_REPORT_REVERT = 128, // 0b10000000
        [XmlEnum("Report_Stoppped")] MIXEDDATA_REPORT_STOPPED = 0,
        [XmlEnum("Report_Channel_Main")] MIXEDDATA_REPORT_NOREVERT = 192, // 0b11000000

        // No file gives these values: the position triggers that 017's base mode combines take the
        // low bits, below the two channel bits, in the order it uses them.
        MinDeltaPosForAddReport = 0x01,
        AbovePositionReportPeriod = 0x02,
        PositionChange = 0x04,
        TriggerPosition = 0x08,
        Coordinate = 0x10,
    }

    #endregion
}
