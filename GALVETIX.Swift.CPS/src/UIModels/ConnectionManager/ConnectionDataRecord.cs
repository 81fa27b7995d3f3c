using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.CPS.UIModels.ConnectionManager
{
    /// <summary>
    /// One entry of the connection history (UserSettings.ConnectionHistory): a saved LAN or OTAP
    /// connection, with the kind of remote gate an OTAP connection went through.
    /// </summary>
    public class ConnectionDataRecord : IpRecord
    {
        public ConnectionDataRecord()
        {
        }

        public ConnectionDataRecord(string xmlSource)
        {
            DeserializeXml(xmlSource);
        }

        public RemoteIpGateTypes RemoteConnectionType { get; set; }

        /// <summary>
        /// The same connection: type, remote gate, address, port and radio id agree. Two missing
        /// records are equal, a missing one equals no record.
        /// </summary>
        public static bool IsEqual(ConnectionDataRecord first, ConnectionDataRecord second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }
            return first.ConnectionType == second.ConnectionType &&
                   first.RemoteConnectionType == second.RemoteConnectionType &&
                   Equals(first.IPAddress, second.IPAddress) &&
                   first.Port == second.Port &&
                   first.RadioId == second.RadioId;
        }

        public override string SerializeXml(string title)
        {
            XmlDocument xmlDoc = base.SerializeXml(title).LoadXmlDocum();
            xmlDoc.DocumentElement.AddValue("RemoteConnectionType", RemoteConnectionType);
            return xmlDoc.SerializeXml();
        }

        public override void DeserializeXml(string source)
        {
            base.DeserializeXml(source);
            RemoteConnectionType = (RemoteIpGateTypes)source.LoadXmlDocum().FirstChild.GetValueInt("RemoteConnectionType", (int)RemoteIpGateTypes.NotDefined).Value;
        }
    }
}
