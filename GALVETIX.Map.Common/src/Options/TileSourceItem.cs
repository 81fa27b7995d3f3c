using System;

namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// List item pairing a tile source with its display text; ToString returns Caption so bound
    /// controls show it.
    /// </summary>
    public class TileSourceItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TileSourceItem"/> class.
        /// </summary>
        /// <param name="tileSourceEnum">The m TILE source.</param>
        public TileSourceItem(TileSourceEnum tileSourceEnum)
        {
            this.WebTileSource = tileSourceEnum;
            // The caption starts as the raw enum name, not localized; callers may replace it.
            this.Caption = tileSourceEnum.ToString();
        }

        /// <summary>
        /// Gets or sets the M TILE source.
        /// </summary>
        /// <value>The M TILE source.</value>
        public TileSourceEnum WebTileSource { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.Caption;
        }
    }
}
