/*
 * Keeps map options, LAN and OTAP IP filters, a list of connection records and three last-used
 * connections, and round-trips them through one XML string. SerializeXml writes each setting as a
 * named child of a root element, and DeserializeXml reads the same names back from the document's
 * first child to rebuild each object. A name must be the same on both sides for its value to
 * survive the round trip.
 */
using System.Collections.ObjectModel;
using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Map.Common.Options;
using GALVETIX.Swift.CPS.UIModels.ConnectionManager;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// Map and connection settings saved as a single XML string.
    /// </summary>
    public class MapSettings : ISerializeXml
    {
        /// <summary>
        /// Set by the parameterless constructor and replaced by DeserializeXml.
        /// </summary>
        private MapConfiguration m_mapConfig;

        public MapConfiguration MapConfig
        {
            get { return m_mapConfig; }
            set { m_mapConfig = value; }
        }

        /// <summary>
        /// The filters and the three last-connection records stay null after the parameterless
        /// constructor until DeserializeXml runs, and SerializeXml passes them as they are.
        /// </summary>
        public IpRecordFilter IpFilterLan
        {
            get; 
            set;
        }

        public IpRecordFilter IpFilterOtap
        {
            get;
            set;
        }

        public ConnectionDataRecord LastOtapConnectionRalrenex
        {
            get; 
            set;
        }

        public ConnectionDataRecord LastOtapConnectionGate
        {
            get;
            set;
        }

        public ConnectionDataRecord LastLanConnection
        {
            get;
            set;
        }

        /// <summary>
        /// Created with the object, so callers can bind to it before any settings are loaded.
        /// </summary>
        public ObservableCollection<ConnectionDataRecord> ConnectionDataList
        {
            get; 
            set;
        } = new ObservableCollection<ConnectionDataRecord>();

        public MapSettings()
        {
            MapConfig = new MapConfiguration();
        }

        /// <summary>
        /// The parameterless constructor runs first, so MapConfig exists before it is replaced by
        /// the loaded values.
        /// </summary>
        public MapSettings(string xmlSource) : this()
        {
            DeserializeXml(xmlSource);
        }

        /// <summary>
        /// title becomes the root element's name; DeserializeXml does not check it and only takes
        /// the first child.
        /// </summary>
        public string SerializeXml(string title)
        {
            var xDoc = new XmlDocument();
            var xRoot = xDoc.CreateElement(title);
            xDoc.AppendChild(xRoot);

            Xml_Helper.AddValue(xRoot, "MapConfig", MapConfig);
            Xml_Helper.AddValue(xRoot, "IpFilterLan", IpFilterLan);
            Xml_Helper.AddValue(xRoot, "IpFilterOtap", IpFilterOtap);
            // Written as a list of objects; DeserializeXml reads each entry back as a string and
            // rebuilds a ConnectionDataRecord from it.
            Xml_Helper.AddListOfObjects(xRoot, "ConnectionDataList", ConnectionDataList);
            Xml_Helper.AddValue(xRoot, "LastOtapConnectionGate", LastOtapConnectionGate);
            Xml_Helper.AddValue(xRoot, "LastOtapConnectionRalrenex", LastOtapConnectionRalrenex);
            Xml_Helper.AddValue(xRoot, "LastLanConnection", LastLanConnection);

            return Xml_Helper.SerializeXml(xDoc);
        }

        public void DeserializeXml(string source)
        {
            // The first child of the loaded document is taken as the settings root.
            var root = Xml_Helper.LoadXmlDocum(source).FirstChild;

            // Each of these properties gets a new object, unlike the list below, so references
            // held elsewhere to the old objects keep the old values.
            MapConfig = new MapConfiguration(Xml_Helper.GetXmlObject(root, "MapConfig"));
            IpFilterLan = new IpRecordFilter(Xml_Helper.GetXmlObject(root, "IpFilterLan"));
            IpFilterOtap = new IpRecordFilter(Xml_Helper.GetXmlObject(root, "IpFilterOtap"));

            // The list is cleared and refilled in place rather than replaced, so existing bindings
            // to the collection see the loaded records.
            ConnectionDataList.Clear();
            var list = Xml_Helper.GetListXmlObjects(root, "ConnectionDataList");
            foreach (string item in list)
            {
                ConnectionDataList.Add(new ConnectionDataRecord(item));
            }

            LastOtapConnectionGate = new ConnectionDataRecord(Xml_Helper.GetXmlObject(root, "LastOtapConnectionGate"));
            LastOtapConnectionRalrenex = new ConnectionDataRecord(Xml_Helper.GetXmlObject(root, "LastOtapConnectionRalrenex"));
            LastLanConnection = new ConnectionDataRecord(Xml_Helper.GetXmlObject(root, "LastLanConnection"));
        }
    }
}
