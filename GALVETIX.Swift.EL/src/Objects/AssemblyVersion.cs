using System;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// An assembly version in a form XmlSerializer can write (System.Version has no setters).
    /// </summary>
    public class AssemblyVersion
    {
        /// <summary>
        /// The parameterless constructor is required by XmlSerializer.
        /// </summary>
        public AssemblyVersion()
        {
        }

        /// <summary>
        /// Build and Revision are -1 when the Version omits them and are copied as is, so ToString
        /// gives "1.2.-1.-1".
        /// </summary>
        public AssemblyVersion(Version version)
        {
            Major = version.Major;
            Minor = version.Minor;
            Build = version.Build;
            Revision = version.Revision;
        }

        [XmlAttribute]
        public int Major { get; set; }

        [XmlAttribute]
        public int Minor { get; set; }

        [XmlAttribute]
        public int Build { get; set; }

        [XmlAttribute]
        public int Revision { get; set; }

        public override string ToString() => $"{Major}.{Minor}.{Build}.{Revision}";
    }
}
