using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.EL.Objects.Decorator.Models;

namespace GALVETIX.Swift.CPS.ViewModels
{
    /// <summary>
    /// Визуализация для базового режима
    /// </summary>
    public partial class ElBaseModeViewModel : BusinessEntityBase
    {
        /// <summary>
        /// gets beacon model
        /// </summary>
        /// <returns></returns>
        public BeaconModel GetBeacon()
        {
            // Lazily creates the beacon on first call, so every later call returns the same
            // instance.
            if (beacon == null)
            {
                beacon = new BeaconModel();
            }
            return beacon;
        }

    }
}
