/*
 * Draws the scale ruler. The static constructor sets a frozen black pen and the default text
 * style. Draw asks the base calc for the bar's ends and height (m_x1, m_x2, m_y) and draws nothing
 * when calc returns false. Otherwise it draws the bar, its end ticks and the getText label.
 */
namespace GALVETIX.Map.Wpf.Engine
{
    using GALVETIX.Map.Common.Geometric;
    using GALVETIX.Map.Common.Tiles;
    using System.Windows;
    using System.Windows.Media;

    public class MapRuler : MapRulerBase
    {
        static MapRuler()
        {
            // Pen для рисования маленькой линейки.
            RulerPen = new Pen(Brushes.Black, 2);
            RulerPen.Freeze();
            TextBrush = Brushes.Black;
            TextTypeface = new Typeface("Verdana");
            FontSize = 10;

        }
        public MapRuler(MapRenderBase mapRender)
            :base(mapRender)
        {
        }

        /// <summary>
        /// Pen для рисования маленькой линейки.
        /// </summary>
        public static Pen RulerPen { get; set; }
        public static Brush TextBrush { get; set; }
        public static Typeface TextTypeface { get; set; }
        public static double FontSize { get; set; }
        internal void Draw(DrawingContext drawingContext)
        {
            if (calc() == false)
                return;

            drawingContext.DrawLine(RulerPen, new Point(m_x1, m_y), new Point(m_x2, m_y));

            // End ticks reach 3 units above and below the bar, and they are drawn only while the
            // pen is thinner than 3.
            if (RulerPen.Thickness < 3)
            {
                drawingContext.DrawLine(RulerPen, new Point(m_x1, m_y - 3), new Point(m_x1, m_y + 3));
                drawingContext.DrawLine(RulerPen, new Point(m_x2, m_y - 3), new Point(m_x2, m_y + 3));
            }

            var text = new FormattedText(getText(), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                                     TextTypeface, FontSize, TextBrush);
            // A pen thicker than the text lets the label sit centred on the bar. Otherwise the
            // label sits just above the bar, clear of the bar's upper half-thickness.
            if (RulerPen.Thickness > text.Height)
            {
                drawingContext.DrawText(text, new Point(m_x1 + 3, m_y - text.Height / 2));
            }
            else
            {
                drawingContext.DrawText(text, new Point(m_x1 + 3, m_y - text.Height - RulerPen.Thickness / 2));
            }
        }
    }
}
