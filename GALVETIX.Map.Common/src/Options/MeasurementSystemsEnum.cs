/*
 * Enum choices for measurement units: system default, metric, or US.
 */
namespace GALVETIX.Map.Common.Options
{
    public enum MeasurementSystemsEnum
    {
        SystemDefault = 0,
        Metric = 1,
        US = 2,
    }
}
