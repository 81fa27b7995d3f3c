using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Transport
{
    /// <summary>
    /// The communicator module (type name ReportReceiver) whose debug output the rule helper
    /// switches with the others. Nothing in the files creates or describes it further, so it
    /// renders nothing into the configuration; a loaded configuration may hold it.
    /// </summary>
    [XmlType("ReportReceiver")]
    public class SwiftElReportReceiverModule : SwiftElConfigurationModule, IEnableDebugOutput
    {
        public const string ReportReceiver = nameof(ReportReceiver);

        public override string TypeName => ReportReceiver;

        [XmlAttribute]
        public bool EnableDebugOutput { get; set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}
