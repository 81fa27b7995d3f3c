namespace GALVETIX.Map.Wpf.Engine
{
    using GALVETIX.Map.Common.Tiles;

    /// <summary>
    /// Представляет параметры тайла.
    /// </summary>
    internal class TileParameters : TileParametersBase
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TileParameters"/>.
        /// </summary>
        /// <param name="environment">Тип карты.</param>
        public TileParameters(MapEnvironment environment)
            : base(environment)
        { }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TileParameters"/>.
        /// </summary>
        /// <param name="environment">Тип карты.</param>
        /// <param name="zoom">Масштаб.</param>
        /// <param name="tileX">Номер тайла по X.</param>
        /// <param name="tileY">Номер тайла по Y.</param>
        public TileParameters(MapEnvironment environment, int zoom, int tileX, int tileY)
            : base(environment, zoom, tileX, tileY)
        { }

        /// <summary>
        /// Создает объект <see cref="TileImageBase"/>.
        /// </summary>
        /// <returns>Сформированный объект.</returns>
        public override TileImageBase CreateTile()
        {
            // Each parameter object creates a WPF TileImage, tying the common tile engine to this
            // renderer.
            return new TileImage(this);
        }
    }
}
