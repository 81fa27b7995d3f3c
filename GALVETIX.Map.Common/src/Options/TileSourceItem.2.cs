// binding to UI data

namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Wraps a tile source for list binding. Caption starts as the enum name, e.g. MAPNIK, can be
    /// replaced afterwards, and is what ToString shows.
    /// </summary>
    public class TileSourceItem
    {
        public TileSourceItem(TileSourceEnum tileSourceEnum)
        {
            WebTileSource = tileSourceEnum;
            Caption = tileSourceEnum.ToString();
        }

        public TileSourceEnum WebTileSource { get; set; }

        public string Caption { get; set; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
