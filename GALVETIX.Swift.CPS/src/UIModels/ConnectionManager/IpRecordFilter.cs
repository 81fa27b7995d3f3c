using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    /// <summary>
    /// The filter of the connection history (CManager) for one connection type: whether it is
    /// open, and the texts typed for device, IP address, radio id and description. Saved with the
    /// user settings (MapSettings.IpFilterLan, IpFilterOtap).
    /// </summary>
    public class IpRecordFilter : ISerializeXml
    {
        public IpRecordFilter()
        {
            DeviceFilterTemplate = string.Empty;
            IpAddressFilterTemplate = string.Empty;
            RadioIdFilterTemplate = string.Empty;
            DescriptionFilterTemplate = string.Empty;
        }

        /// <summary>
        /// Reads the filter from its XML; a missing source leaves an empty, closed filter.
        /// </summary>
        public IpRecordFilter(string xmlSource) : this()
        {
            DeserializeXml(xmlSource);
        }

        public bool IsUsed { get; set; }

        public ConnectionEnum FilterConType { get; set; }

        public string DeviceFilterTemplate { get; set; }

        public string IpAddressFilterTemplate { get; set; }

        public string RadioIdFilterTemplate { get; set; }

        public string DescriptionFilterTemplate { get; set; }

        public string SerializeXml(string title)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement(title);
            xmlDoc.AppendChild(element);
            element.AddValue("IsUsed", IsUsed);
            element.AddValue("FilterConType", FilterConType);
            element.AddValue("DeviceFilterTemplate", DeviceFilterTemplate);
            element.AddValue("IpAddressFilterTemplate", IpAddressFilterTemplate);
            element.AddValue("RadioIdFilterTemplate", RadioIdFilterTemplate);
            element.AddValue("DescriptionFilterTemplate", DescriptionFilterTemplate);
            return xmlDoc.SerializeXml();
        }

        public void DeserializeXml(string source)
        {
            XmlNode node = source.LoadXmlDocum().FirstChild;
            if (node == null)
            {
                return;
            }
            IsUsed = node.GetValueBool("IsUsed", false).Value;
            FilterConType = (ConnectionEnum)node.GetValueInt("FilterConType", (int)ConnectionEnum.LAN).Value;
            DeviceFilterTemplate = node.GetValueStr("DeviceFilterTemplate") ?? string.Empty;
            IpAddressFilterTemplate = node.GetValueStr("IpAddressFilterTemplate") ?? string.Empty;
            RadioIdFilterTemplate = node.GetValueStr("RadioIdFilterTemplate") ?? string.Empty;
            DescriptionFilterTemplate = node.GetValueStr("DescriptionFilterTemplate") ?? string.Empty;
        }
    }
}
