/*
 * Renders a trace-event style action as two bytes: one that packs the function id and the control
 * value, then a zero byte.
 */
namespace GALVETIX.Swift.EL.Extentions
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
    using GALVETIX.Swift.EL.Objects;

    using Ionic.Zip;

    using System.IO;
    using System.Xml.Serialization;

    [ElItemLocalization(ElCulture.En, "[CPS] Increase Report Priority", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [XmlType(TypeName = "IncreaseReportPriority")]
    public class SwiftElFuncIncreaseReportPriority : SwiftElFuncTraceEventBase
    {
        #region Methods    ********************************************************************

        public override void RenderParameters(Stream stream)
        {
            // FunID fills the low five bits and Control the bits from 5 upward, so a FunID of 32
            // or more would spill into Control's bits. Example: FunID 3 and Control 2 give 3 | 64
            // = 67.
            stream.WriteByte((byte)((byte)FunID | ((byte)Control << 5)));
            stream.WriteByte((byte)0);
        }

        #endregion
    }
}
