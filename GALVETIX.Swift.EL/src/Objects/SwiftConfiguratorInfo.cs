using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Manifest (ID.xml) of a metadata archive: which program wrote the configuration, its version
    /// and the name of the archive entry that holds the configuration.
    /// </summary>
    public class SwiftConfiguratorInfo
    {
        public string FileName { get; set; }

        public string ApplicationName { get; set; }

        public string Description { get; set; }

        public AssemblyVersion ConfiguratorVersion { get; set; }

        [XmlArrayItem("Info")]
        public List<SwiftConfiguratorInfo> AdditionalInfo { get; set; }
    }
}
