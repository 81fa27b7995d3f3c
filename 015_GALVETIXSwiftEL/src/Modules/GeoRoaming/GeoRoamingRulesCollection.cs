using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// The roaming rules of a geo-roaming module; each rule added gets the module as its parent.
    /// </summary>
    public class GeoRoamingRulesCollection : ObservableCollection<SwiftElGeoRoamingRule>
    {
        private readonly IElParent m_owner;

        public GeoRoamingRulesCollection(IElParent owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, SwiftElGeoRoamingRule item)
        {
            item.SetParent(m_owner);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, SwiftElGeoRoamingRule item)
        {
            item.SetParent(m_owner);
            base.SetItem(index, item);
        }
    }
}
