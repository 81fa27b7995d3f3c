using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Static class for store all gps regions.
    /// </summary>
    public static class HelperRegions
    {
        /// <summary>
        /// Static list containing all SwiftRegions.
        /// </summary>
        public static ObservableCollection<SwiftElRegion> AllRegions = new ObservableCollection<SwiftElRegion>();

        /// <summary>
        /// Static list containing all SwiftRadialRegions
        /// </summary>
        public static ObservableCollection<SwiftElRadialRegion> AllRadialRegions = new ObservableCollection<SwiftElRadialRegion>();


        /// <summary>
        /// Static list GPS points for drawing.
        /// </summary>
        public static ObservableCollection<ItemGPS> AllGPS = new ObservableCollection<ItemGPS>();
    }
}
