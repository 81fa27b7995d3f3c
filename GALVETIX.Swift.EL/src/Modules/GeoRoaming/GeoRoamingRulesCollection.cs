using System.Collections.ObjectModel;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// The roaming rules of a geo-roaming module.
    /// </summary>
    public class GeoRoamingRulesCollection : ObservableCollection<SwiftElGeoRoamingRule>
    {
        public GeoRoamingRulesCollection(SwiftElGeoRoamingModule owner)
        {
            Owner = owner;
        }

        public SwiftElGeoRoamingModule Owner { get; }
    }
}
