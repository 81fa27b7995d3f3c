/*
 * Identifies one tile by zoom and tile numbers and holds the file names the environment derives
 * for them.
 */
namespace GALVETIX.Map.Common.Tiles
{
    public class TileParametersBase
    {
        public TileParametersBase(MapEnvironment environment)
        {
            Environment = environment;

            Names = null;
        }

        public TileParametersBase(MapEnvironment environment, int zoom, int tileX, int tileY) : this(environment)
        {
            Set(zoom, tileX, tileY);
        }

        /// <summary>
        /// Names are computed from the new values, so they change together; the one-argument
        /// constructor leaves Names null until Set runs.
        /// </summary>
        protected void Set(int zoom, int tileX, int tileY)
        {
            Zoom = zoom;
            TileX = tileX;
            TileY = tileY;

            Names = Environment.GetTileNames(Zoom, TileX, TileY);
        }

        public MapEnvironment Environment { get; private set; }

        public int Zoom { get; private set; }
        public int TileX { get; private set; }
        public int TileY { get; private set; }

        public TileNames Names { get; private set; }

        /// <summary>
        /// Returns null here; subclasses create their own tile type.
        /// </summary>
        public virtual TileImageBase CreateTile()
        {
            return null;
        }

        public override string ToString()
        {
            return string.Format("z={0}; x={1}; y={2};", Zoom, TileX, TileY);
        }
    }
}
