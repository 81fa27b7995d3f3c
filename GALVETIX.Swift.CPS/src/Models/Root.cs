/*
 * Acts as the root object that XmlSerializer reads and writes for a saved configuration: rules,
 * polygon and radial regions, GPS items, data port, beacon, device info, queries and CAN log
 * results. The constructor creates the rule, region, GPS and CAN log collections and sets DataPort
 * to empty. Beacon, DeviceInfo and Query stay null until assigned. The XmlArrayItem attributes on
 * CanLogModels map CanLogModelResult, CanLogGeneralModel and CanLogFlagsResult to their own
 * element names. Because of that mapping, mixed derived results in one list can be written and
 * read back as their concrete types.
 */
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Models;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GALVETIX.Swift.DeviceConnectors;

namespace GALVETIX.Swift.CPS.Models
{
    public class Root
    {
        public Root()
        {
            RuleCollection = new ObservableCollection<Rule>();
            Regions = new ObservableCollection<SwiftElRegion>();
            RadialRegions = new ObservableCollection<SwiftElRadialRegion>();
            Gsm = new ObservableCollection<ItemGPS>();
            // Holds ICanLogResult items. Only the three mapped subclasses have element names for
            // XmlSerializer, and an unmapped subclass makes serialization fail.
            CanLogModels = new ObservableCollection<ICanLogResult>();
            DataPort = string.Empty;
        }

        [XmlArray(ElementName = "Rules")]
        public ObservableCollection<Rule> RuleCollection { get; set; }

        [XmlArray(ElementName = "Regions")]
        public ObservableCollection<SwiftElRegion> Regions { get; set; }

        [XmlArray(ElementName = "RadialRegions")]
        public ObservableCollection<SwiftElRadialRegion> RadialRegions { get; set; }

        [XmlArray(ElementName = "GPS")]
        public ObservableCollection<ItemGPS> Gsm { get; set; }

        [XmlElement]
        public string DataPort { get; set; }

        [XmlElement(ElementName = "Beacon")]
        public BeaconModel Beacon { get; set; }

        [XmlElement]
        public SwiftDevice DeviceInfo { get; set; }

        /// <summary>
        /// Not created in the constructor, so Query is null until it is assigned or filled by
        /// deserialization.
        /// </summary>
        [XmlArray(ElementName = "QueryItems")]
        public ObservableCollection<QueryModel> Query { get; set; }

        // CAN LOG 
       
        [XmlArray(ElementName = "CanLogItems")]
        [XmlArrayItem(typeof(CanLogModelResult), ElementName = "CanLogModelResult")]
        [XmlArrayItem(typeof(CanLogGeneralModel), ElementName = "CanLogGeneralModel")]
        [XmlArrayItem(typeof(CanLogFlagsResult), ElementName = "CanLogFlagsResult")]
        public ObservableCollection<ICanLogResult> CanLogModels { get; set; }
    }
}
