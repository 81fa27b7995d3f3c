using System.Xml.Serialization;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Enums
{
    #region TriggerFeatures

    /// <summary>
    /// Only the top two bits carry the mode: 0x80 revert, 0xC0 main channel and 0 stopped. The
    /// lower six bits stay clear.
    /// </summary>
    public enum TriggerFeature : byte
    {
        [XmlEnum("Report_Channel_Revert")] MIXEDDATA_REPORT_REVERT = 128, // 0b10000000
        [XmlEnum("Report_Stoppped")] MIXEDDATA_REPORT_STOPPED = 0,
        [XmlEnum("Report_Channel_Main")] MIXEDDATA_REPORT_NOREVERT = 192, // 0b11000000
    }

    #endregion
}
