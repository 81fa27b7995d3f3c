using System.Collections.Generic;
using GALVETIX.Map.Common.Geometric;

namespace TestRegion.Figures
{
    /// <summary>
    /// фигура
    /// </summary>
    public interface IFigure
    {
        /// <summary>
        /// Устанавливаем точки.
        /// </summary>
        void Set(IEnumerable<GeoPoint> items);


        /// <summary>
        /// Replaces the point at an existing index. Valid indexes run from 0 to count-1.
        /// </summary>
        void SetPoint(GeoPoint point,int index);
        /// <summary>
        /// Adds a point at the given position. The index may equal the count, which appends.
        /// </summary>
        void InsertPoint(GeoPoint point, int index);
        /// <summary>
        /// Removes one point, and every later point moves down one index.
        /// </summary>
        void RemovePoint(int index);
        /// <summary>
        /// Возвращаем точки фигуры.
        /// </summary>
        List<GeoPoint> GetPoints();

        /// <summary>
        /// Можно редактировать.
        /// </summary>
        bool IsEditable { get; set; }
        /// <summary>
        /// Выделена?
        /// </summary>
        bool IsSelect { get; set; }
        /// <summary>
        /// Имя региона
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Радиус
        /// </summary>
        double Radius { get; set; }
    }
}
