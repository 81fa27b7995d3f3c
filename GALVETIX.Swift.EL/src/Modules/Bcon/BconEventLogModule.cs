using GALVETIX.Swift.EL.Modules.GeoRoaming;

namespace GALVETIX.Swift.EL.Modules.Bcon
{
}
