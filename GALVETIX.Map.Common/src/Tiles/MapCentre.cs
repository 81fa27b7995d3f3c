using System;

namespace GALVETIX.Map.Common.Tiles {
    /// <summary>
    /// Class that used for calculating tile numbers in Bing Maps system and true longitude and latitude from screen coordinates (X, Y).
    /// </summary>
    /// <remarks>
    /// For more information look MSDN Library http://msdn.microsoft.com/en-US/library/bb259689.aspx#Converting_PixelXY_to_Latitude.2FLongitude
    /// </remarks>
    public class MapCentre {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapCentre" /> class.
        /// </summary>
        public MapCentre() {
            // Derived fields stay zero until Calculate runs.
            ControlWidth = 0;
            ControlHeight = 0;
            Zoom = 2;
            MaxTileNum = 1;
            Longitude = 0;
            Latitude = 0;
            GlobalTilePosX = 0;
            GlobalTilePosY = 0;
            GlobalTileNumX = 0;
            GlobalTileNumY = 0;
            OffsetInTileX = 0;
            OffsetInTileY = 0;
            ControlCentreX = 0;
            ControlCentreY = 0;
            CentralTilePosX = 0;
            CentralTilePosY = 0;
            ControlHalfTilesCountX = 0;
            ControlHalfTilesCountY = 0;
            LeftBorderX = 0;
            RightBorderX = 0;
            TopBorderY = 0;
            BottomBorderY = 0;
        }

        /// <summary>
        /// Gets or sets width of the render control in pixels.
        /// </summary>
        public double ControlWidth { get; set; }
        /// <summary>
        /// Gets or sets height of the render control in pixels.
        /// </summary>
        public double ControlHeight { get; set; }
        /// <summary>
        /// Gets or sets zoom.
        /// </summary>
        /// <value>The zoom.</value>
        public int Zoom { get; set; }
        /// <summary>
        /// Gets or sets the longitude of the centre.
        /// </summary>
        public double Longitude { get; set; }
        /// <summary>
        /// Gets or sets the latitude of the centre.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets the max tile number.
        /// </summary>
        public int MaxTileNum { get; private set; }
        /// <summary>
        /// Centre position in tile units at Zoom; the integer part is the tile number and the
        /// fraction times 256 is OffsetInTile. Changing Zoom, Longitude, Latitude or the control
        /// size needs another Calculate.
        /// </summary>
        public double GlobalTilePosX { get; private set; }
        public double GlobalTilePosY { get; private set; }
        public int GlobalTileNumX { get; private set; }
        public int GlobalTileNumY { get; private set; }
        public double OffsetInTileX { get; private set; }
        public double OffsetInTileY { get; private set; }
        public double ControlCentreX { get; private set; }
        public double ControlCentreY { get; private set; }
        public double CentralTilePosX { get; private set; }
        public double CentralTilePosY { get; private set; }
        public int ControlHalfTilesCountX { get; private set; }
        public int ControlHalfTilesCountY { get; private set; }
        public double LeftBorderX { get; private set; }
        public double RightBorderX { get; private set; }
        public double TopBorderY { get; private set; }
        public double BottomBorderY { get; private set; }

        /// <summary>
        /// Calculates all dependings variables that are neccesssary for coordinates mapping.
        /// </summary>
        public void Calculate() {
            // Order matters: the border lines call LongitudeToX and LatitudeToY, which read
            // CentralTilePos and GlobalTileNum set above. Example: GlobalTilePosX 2.25 gives tile
            // 2 and offset 64; with width 800 the centre is 400, so tile 2 starts at x 336.
            MaxTileNum = TilesCalculator.GetMaxTileNum(Zoom);
            GlobalTilePosX = TilesCalculator.GetTilePosX(Longitude, Zoom);
            GlobalTilePosY = TilesCalculator.GetTilePosY(Latitude, Zoom);
            GlobalTileNumX = (int)GlobalTilePosX;
            GlobalTileNumY = (int)GlobalTilePosY;
            OffsetInTileX = (GlobalTilePosX - GlobalTileNumX) * 256;
            OffsetInTileY = (GlobalTilePosY - GlobalTileNumY) * 256;
            ControlCentreX = (int) (ControlWidth/2);
            ControlCentreY = (int) (ControlHeight/2);
            CentralTilePosX = (int)(ControlCentreX - OffsetInTileX);
            CentralTilePosY = (int)(ControlCentreY - OffsetInTileY);
            // One more than half the visible tiles, to cover partial tiles at each side: width 800
            // gives 1.56 + 1, truncated to 2.
            ControlHalfTilesCountX = (int)(ControlWidth / 2 / 256 + 1);
            ControlHalfTilesCountY = (int)(ControlHeight / 2 / 256 + 1);
            // The world's edges on screen, half a world either side of the centre, and the rows at
            // ±85° latitude.
            LeftBorderX = LongitudeToX(Longitude - 180);
            RightBorderX = LongitudeToX(Longitude + 180);
            TopBorderY = LatitudeToY(85); 
            BottomBorderY = LatitudeToY(-85);

        }

        /// <summary>
        /// True when the world's left edge lies right of the control's x 0.
        /// </summary>
        public bool BorderIsVisible {
            get {
                return LeftBorderX > 0;
            }
        }

        /// <summary>
        /// Maps longitude to screen X coordinate.
        /// </summary>
        /// <param name="longitude">Longitude.</param>
        /// <returns>Screen X coordinate.</returns>
        public double LongitudeToX(double longitude) {
            // A longitude more than 180° from the centre is moved to its nearer copy. Exactly 180°
            // is not moved, so Longitude ± 180 in Calculate give two separate edges.
            if (Math.Abs(longitude - Longitude) > 180) {
                if (longitude > 0) {
                    longitude -= 360;
                } else {
                    longitude += 360;
                }
            }
            double tilex = TilesCalculator.GetTilePosX(longitude, Zoom);
            int tilenum = (int) tilex;
            double offsetintile = (tilex - tilenum)*256;
            // Screen left of the centre tile, plus the offset inside the target tile, plus 256 px
            // per whole tile between them.
            return CentralTilePosX + offsetintile + (tilenum - GlobalTileNumX)*256;
        }

        /// <summary>
        /// How <see cref="LongitudeToGlobalTilePosX"/> treats a longitude far from the centre.
        /// </summary>
        public enum LongitudeNormalizeTypeEnum {
            /// <summary>
            /// Moved to its copy nearer the centre, as <see cref="LongitudeToX"/> does.
            /// </summary>
            Normalize
        }

        /// <summary>
        /// Maps longitude to a horizontal position in tiles at the current zoom.
        /// </summary>
        public double LongitudeToGlobalTilePosX(double longitude, LongitudeNormalizeTypeEnum normalizeType) {
            if (normalizeType == LongitudeNormalizeTypeEnum.Normalize && Math.Abs(longitude - Longitude) > 180) {
                longitude += longitude > 0 ? -360 : 360;
            }
            return TilesCalculator.GetTilePosX(longitude, Zoom);
        }

        /// <summary>
        /// Maps a horizontal position in tiles to screen X coordinate.
        /// </summary>
        public double GlobalXToControlX(double globalTilePosX) {
            return CentralTilePosX + (globalTilePosX - GlobalTileNumX)*256;
        }

        /// <summary>
        /// Maps latitude to screen Y coordinate.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <returns>Screen Y coordinate.</returns>
        public double LatitudeToY(double latitude) {
            latitude = TilesCalculator.NormalizeLatitude(latitude);
            double tiley = TilesCalculator.GetTilePosY(latitude, Zoom);
            int tilenum = (int) tiley;
            double offsetintile = (tiley - tilenum)*256;
            return CentralTilePosY + offsetintile + (tilenum - GlobalTileNumY)*256;
        }

        /// <summary>
        /// Maps screen X coordinate to longitude.
        /// </summary>
        /// <param name="x">Screen X coordinate.</param>
        /// <returns>Longitude.</returns>
        public double? LongitudeFromX(double x) {
            // Positions past the world's edges are clamped, so they give the edge longitude rather
            // than null.
            if (x < LeftBorderX) {
                x = LeftBorderX;
            } else if (x > RightBorderX) {
                x = RightBorderX;
            }
            // Pixel distance from the control centre, converted to tiles and added to the centre's
            // fractional tile position.
            double deltatilex = (x - ControlCentreX)/256;
            return TilesCalculator.NormalizeLongitude(TilesCalculator.GetLongitudeFromX(GlobalTilePosX + deltatilex, Zoom));
        }

        /// <summary>
        /// Maps screen Y coordinate to latitude.
        /// </summary>
        /// <param name="y">Screen Y coordinate.</param>
        /// <returns>Latitude.</returns>
        public double? LatitudeFromY(double y) {
            // Unlike longitude, a y outside the ±85° rows gives null instead of being clamped.
            if (y > BottomBorderY || y < TopBorderY) {
                return null;
            }
            double deltatiley = (y - ControlCentreY)/256;
            return TilesCalculator.NormalizeLatitude(TilesCalculator.GetLatitudeFromY(GlobalTilePosY + deltatiley, Zoom));
        }

        /// <summary>
        /// Converts meters to kilometers.
        /// </summary>
        public static double MetersToKilometers(double meters) {
            return meters/1000;
        }
        /// <summary>
        /// Converts meters to miles.
        /// </summary>
        public static double MetersToMiles(double meters) {
            // 0.000621371 and 1609.34 are not exact reciprocals, so converting miles to meters and
            // back can differ slightly in the last digits.
            return meters*0.000621371;
        }
        /// <summary>
        /// Converts miles to meters.
        /// </summary>
        public static double MilesToMeters(double miles) {
            return miles*1609.34;
        }
        /// <summary>
        /// Converts meters to feet.
        /// </summary>
        public static double MetersToFeet(double meters) {
            return meters*3.28084;
        }
        /// <summary>
        /// Converts feet to meters.
        /// </summary>
        public static double FeetToMeters(double feet) {
            return feet*0.3048;
        }
    }
}
