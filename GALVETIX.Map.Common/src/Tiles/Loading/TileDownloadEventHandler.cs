namespace GALVETIX.Map.Common.Tiles.Loading
{
    /// <param name="tileParameters">
    /// Tile parameters as argument.
    /// </param>
    public delegate void TileDownloadEventHandler(TileParametersBase tileParameters);
}
