/*
 * Lists the tile providers and map styles to draw tiles from, including offline storage, custom
 * sources and WMS or WMTS services; UNDEFINED is the first value and the default.
 */
namespace GALVETIX.Map.Common.Options
{
    public enum TileSourceEnum
    {
        UNDEFINED,
        OFFLINE,
        MAPNIK,
        CYCLE,
        TRANSPORT,
        LANDSCAPE,
        MAPQUEST,
        BING_ROAD,
        BING_AREA,
        BING_HYBRID,
        CUSTOM,
        GOOGLE_ROADMAP,
        GOOGLE_TERRAIN,
        GOOGLE_SATELLITE,
        GOOGLE_HYBRID,
        THUNDERFOREST_LANDSCAPE,
        THUNDERFOREST_OPENCYCLEMAP,
        THUNDERFOREST_OUTDOORS,
        THUNDERFOREST_SPINALMAP,
        THUNDERFOREST_TRANSPORT,
        THUNDERFOREST_TRANSPORTDARK,
        THUNDERFOREST_PIONEER,
        THUNDERFOREST_MOBILEATLAS,
        THUNDERFOREST_NEIGHBOURHOOD,
        BAIDU,
        WMS,
        WMTS
    }
}
