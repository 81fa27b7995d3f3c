namespace GALVETIX.Map.Wpf.Engine
{
    using GALVETIX.Map.Common.Geometric;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Интерфейс пользовательских объектов карты.
    /// </summary>
    public interface IMapCustomContent
    {
        /// <summary>
        /// Рисует объект.
        /// </summary>
        /// <param name="mapRender">Карта.</param>
        /// <param name="drawingContext">Контекст для рисования.</param>
        void Draw(MapRender mapRender, DrawingContext drawingContext, System.Windows.Controls.Canvas root);

        /// <summary>
        /// Name used by MapRender's lookup methods; only the first match is acted upon.
        /// </summary>
        string GetName();

        void Clear(int index);

        void Clear();
        void Select(int index);
        void Edit();

        void Create(string name);

        EllipseGeometry Capture(TilePointInt grPoint);

        /// <summary>
        /// MapRender.FindEdit checks this on every content.
        /// </summary>
        bool IsEdit { get; }
    }
}
