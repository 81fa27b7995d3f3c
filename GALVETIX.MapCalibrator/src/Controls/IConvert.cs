/*
 * Shared contract that lets ConverterControl read and fill whichever editor it shows.
 */
namespace GALVETIX.MapCalibrator.Controls
{
    internal interface IConvert
    {
        GeoPoint GetResult();
        void SetValue(GeoPoint geo);
    }
}
