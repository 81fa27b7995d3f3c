using System.Xml;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.WMS
{
    /// <summary>
    /// The WMS parameters kept with a map's options. The request itself is the map's
    /// CustomMapURL (see <see cref="WmsHelper"/>), so nothing more is stored here yet: it writes
    /// an empty element and reads one back.
    /// </summary>
    public class WmsCapabilities : ISerializeXml
    {
        public WmsCapabilities()
        {
        }

        public WmsCapabilities(string xmlSource)
            : this()
        {
            DeserializeXml(xmlSource);
        }

        public string SerializeXml(string title)
        {
            XmlDocument docum = new XmlDocument();
            docum.AppendChild(docum.CreateElement(title));
            return Xml_Helper.SerializeXml(docum);
        }

        public void DeserializeXml(string source)
        {
            Xml_Helper.LoadXmlDocum(source);
        }
    }
}
