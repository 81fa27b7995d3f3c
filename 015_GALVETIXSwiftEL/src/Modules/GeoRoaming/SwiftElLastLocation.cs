using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// The option that sends the radio's last (older) recorded location to the server
    /// (application LastLocation, 0x19): 017's page adds it to the configuration, the rule helper
    /// switches its debug output. No file shows what the radio expects for it, so it renders
    /// nothing into the configuration.
    /// </summary>
    [XmlType("LastLocation")]
    public class SwiftElLastLocation : SwiftElConfigurationModule, IEnableDebugOutput
    {
        public const string LastLocation = nameof(LastLocation);

        public override string TypeName => LastLocation;

        [XmlAttribute]
        public bool EnableDebugOutput { get; set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}
