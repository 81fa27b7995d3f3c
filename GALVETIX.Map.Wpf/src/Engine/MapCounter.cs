using System;
using System.Windows.Media;
using System.Globalization;
using System.Windows;

using GALVETIX.Map.Common.Tiles;


namespace GALVETIX.Map.Wpf.Engine
{
    /// <summary>
    /// affichage du compteur de téléchargement dans le canvas de carte
    /// </summary>
    public class MapCounter
    {
        /// <summary>
        /// This renderer's flags decide on each draw whether the counter is shown.
        /// </summary>
        private MapRenderBase m_mapRender;

        // marges par défaut du counter dans le canvas
        /// <summary>
        /// marges horizontales
        /// </summary>
        public static double HorizontalMargin { get; set; }
        /// <summary>
        /// marges verticales
        /// </summary>
        public static double VerticalMargin { get; set; }
        /// <summary>
        /// brush utilisé pour le texte du zoom
        /// </summary>
        public static System.Windows.Media.Brush ZoomBrush { get; set; }
        /// <summary>
        /// brush utilisé pour le texte du compteur
        /// </summary>
        public static System.Windows.Media.Brush CounterBrush { get; set; }
        /// <summary>
        /// typo utilisée pour le texte du compteur
        /// </summary>
        public static Typeface TextTypeface { get; set; }
        /// <summary>
        /// font utilisée pour le texte du compteur
        /// </summary>
        public static double FontSize { get; set; }

        
        /// <summary>
        /// These defaults are static and shared, so changing a property here changes the look of
        /// every counter.
        /// </summary>
        static MapCounter()
        {
            HorizontalMargin = 3;
            VerticalMargin = 3;
            ZoomBrush = Brushes.Black; 
            CounterBrush = Brushes.Red;
            TextTypeface = new Typeface("Verdana"); 
            FontSize = 12;
        }

        public MapCounter(MapRenderBase mapRender)
        {
            m_mapRender = mapRender;
            // A count of 0 draws nothing, so the overlay shows only while tiles are still
            // downloading.
            Count = 0;
        }
        
        public int Count { get; set; }

        internal void Draw(System.Windows.Media.DrawingContext drawingContext)
        {
            // Returns before any text is built, so a hidden or idle counter costs nothing per
            // frame.
            if (Count == 0
                || !m_mapRender.Flags.ShowDownloadCounter)
            {
                return;
            }

            // The count is formatted with the current culture.
            FormattedText ftCount = new FormattedText(Count.ToString(),
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                TextTypeface,
                FontSize,
                CounterBrush);

            double x = HorizontalMargin;

            // The text goes in the top-left corner, offset by the margins, so with the defaults it
            // starts at (3, 3).
            drawingContext.DrawText(ftCount, new Point(x, VerticalMargin));
        }

       
    }
}
