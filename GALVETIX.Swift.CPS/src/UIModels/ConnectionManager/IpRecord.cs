/*
 * Holds one saved connection entry, reached over LAN or OTAP by IP address, port and radio id.
 * Each record can be written to and rebuilt from an XML fragment. SerializeXml writes one child
 * element per field under a root named by the caller. DeserializeXml reads them back from the
 * document's first node. DeviceName derives a display text from the device enum that matches the
 * connection type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Converters;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    
    public class IpRecord : INotifyPropertyChanged,ISerializeXml , ICloneable
    {
        public string Alias { get; set; }
        public SwiftLanDevices LanDevice { get; set; }
        public SwiftDeviceGroups RemoteDevice { get; set; }

        /// <summary>
        /// For LAN it looks up LanDevice, for OTAP it looks up RemoteDevice, each in the list the
        /// converter returns. Entries are matched by comparing the key's text with the enum's text.
        /// It returns null when nothing matches and an empty string for any other connection type.
        /// </summary>
        public string DeviceName {
            get
            {
                var converter = new EnumToCollectionConverter();
                if (ConnectionType == ConnectionEnum.LAN)
                {
                    // The cast throws InvalidCastException if the converter returns anything other
                    // than a List<EnumDecription>.
                    var collection = (List<EnumDecription>)converter.Convert(LanDevice, null, null, null);
                    return collection.Any(e => e.Key.ToString() == LanDevice.ToString()) ? collection.First(e => e.Key.ToString() == LanDevice.ToString()).Value : null;
                }
                else if (ConnectionType == ConnectionEnum.OTAP)
                {
                    var collection = (List<EnumDecription>)converter.Convert(RemoteDevice, null, null, null);
                    return collection.Any(e => e.Key.ToString() == RemoteDevice.ToString()) ? collection.First(e => e.Key.ToString() == RemoteDevice.ToString()).Value : null;
                }
                return string.Empty;
            }
        }
      
        public IPAddress IPAddress { get; set; }
        public int RadioId { get; set; }
        public ConnectionEnum ConnectionType { get; set; }
        public string Port { get; set; }
        public string Description { get; set; }
        public DateTime LastUse { get; set; }

        /// <summary>
        /// LastUse is not set here, so a new record keeps DateTime.MinValue.
        /// </summary>
        public IpRecord()
        {
            Alias = "";
            LanDevice = SwiftLanDevices.A200;
            RemoteDevice = SwiftDeviceGroups.OptionalBoard;
            // IPAddress.Parse accepts the single-number form, so "0" yields 0.0.0.0.
            IPAddress = IPAddress.Parse("0");
            RadioId = 0;
            ConnectionType = ConnectionEnum.LAN;
            Port = "0";
            Description = "";
        }

        public IpRecord(string xmlSource)
        {
            DeserializeXml(xmlSource);
        }

        public object Clone()
        {
            // Shallow copy: the clone shares the same IPAddress instance with the original.
            return this.MemberwiseClone();
        }

        public virtual string SerializeXml(string title)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement element = xmlDoc.CreateElement(title);

            xmlDoc.AppendChild(element);
            element.AddValue("Alias", Alias);
            element.AddValue("LanDevice", LanDevice);
            element.AddValue("RemoteDevice", RemoteDevice);
            // A null address is written as an empty string, which DeserializeXml turns back into
            // 0.0.0.0.
            element.AddValue("IPAddress", IPAddress == null ? string.Empty : IPAddress.ToString());
            element.AddValue("RadioId", RadioId);
            element.AddValue("ConnectionType", ConnectionType);
            element.AddValue("Port", Port);
            element.AddValue("Description", Description);
            element.AddValue("LastUse", LastUse);

            return xmlDoc.SerializeXml();
        }

        public virtual void DeserializeXml(string source)
        {
            // Takes the first child of the loaded document, the root element SerializeXml created,
            // without checking its name.
            XmlNode node = source.LoadXmlDocum().FirstChild;

            Alias = node.GetValueStr("Alias");
            LanDevice = (SwiftLanDevices)node.GetValueInt("LanDevice", 1).Value;
            // The int is truncated to 16 bits before becoming the enum. For example, 65540
            // (0x10004) becomes 4.
            RemoteDevice = (SwiftDeviceGroups)(ushort)node.GetValueInt("RemoteDevice", 4004).Value;

            string ipaddres = node.GetValueStr("IPAddress");
            IPAddress = string.IsNullOrWhiteSpace(ipaddres) ? IPAddress.Parse("0") : IPAddress.Parse(ipaddres);

            RadioId = node.GetValueInt("RadioId", 0).Value;
            ConnectionType = (ConnectionEnum)node.GetValueInt("ConnectionType", 0).Value;
            Port = node.GetValueStr("Port");
            Description = node.GetValueStr("Description");
            LastUse = node.GetValueDateTime("LastUse", DateTime.Now).Value;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name if any handler is attached.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
