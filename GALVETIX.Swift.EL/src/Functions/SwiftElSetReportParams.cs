using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Settings;

namespace GALVETIX.Swift.EL.Functions
{
    /// <summary>
    /// Applies report settings on the device. Shares the SetTransportParams function ID; bits 5
    /// to 7 of the header hold 1 (radio transport uses 0, IP transport 7). The settings follow in
    /// their declared order, each packed; no file gives the place of the report version, which
    /// comes last, as the report settings editor lists it.
    /// </summary>
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ParametrsSetting)]
    [ElItemLocalization(ElCulture.En, "Setting report parameters", "Report parameters")]
    [ElItemLocalization(ElCulture.Ru, "Установка параметров отчёта", "Параметры отчёта")]
    [XmlType(TypeName = "ReportParams_Set")]
    public class SwiftElSetReportParams : SwiftElFunction
    {
        private ReportSettings m_reportSetting = new ReportSettings();

        public SwiftElSetReportParams()
            : base(SwiftFunID.SetTransportParams)
        {
        }

        public ReportSettings ReportSetting
        {
            get { return m_reportSetting; }
            set
            {
                m_reportSetting = value;
                OnPropertyChanged("ReportSetting");
            }
        }

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            if (ReportSetting == null)
                result.NestedValidation(new ValidationPropertyInfo("ReportSetting", ValidationResults.Invalid, Properties.Resources.Validation_ItemRequired));
            return result;
        }

        public override void RenderParameters(Stream stream)
        {
            var s = ReportSetting;
            stream.WriteByte((byte)((int)FunID | 1 << 5));
            stream.WriteByte(s.RetransmitCount);
            SwiftFormatter.PackU32var(stream, s.RetransmitDelay);
            stream.WriteByte((byte)s.TriggerFeature);
            SwiftFormatter.PackU32var(stream, s.MinDeltaPosForSave);
            stream.WriteByte((byte)s.PositionElements);
            SwiftFormatter.PackU32var(stream, s.MinDeltaPosForAddReport);
            SwiftFormatter.PackU32var(stream, s.MinDirectionDeltaForAddReport);
            SwiftFormatter.PackU32var(stream, s.IntervalForAdding);
            SwiftFormatter.PackU32var(stream, s.ReportPeriod);
            SwiftFormatter.PackU32var(stream, s.MinDeltaPosForTransferReport);
            stream.WriteByte(s.ReportVersion);
        }
    }
}
