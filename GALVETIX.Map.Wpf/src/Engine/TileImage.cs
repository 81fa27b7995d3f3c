namespace GALVETIX.Map.Wpf.Engine
{
    using static GALVETIX.Map.Common.Components.Locker;
    using GALVETIX.Map.Common.Tiles;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Представляет изображение тайла.
    /// </summary>
    internal class TileImage : TileImageBase
    {
        /// <summary>
        /// A DPI X conforming to current display having been set for the first time.
        /// </summary>
        protected static int m_dpiX = 96;

        /// <summary>
        /// A DPI Y conforming to current display. Having been set for the first time.
        /// </summary>
        protected static int m_dpiY = 96;

        private BitmapSource m_internalImage = null;

        static TileImage()
        {
            // First, sets the standard values - 96.
            m_dpiX = m_dpiY = 96;

            // Second, reads the display DPI from the non-public properties of SystemParameters.
            PropertyInfo dpiXProperty = typeof(SystemParameters).GetProperty("DpiX", BindingFlags.NonPublic | BindingFlags.Static);
            PropertyInfo dpiProperty = typeof(SystemParameters).GetProperty("Dpi", BindingFlags.NonPublic | BindingFlags.Static);
            // These non-public properties are read by reflection; if they are missing, GetProperty
            // returns null and the type initializer throws.
            m_dpiX = (int)dpiXProperty.GetValue(null, null);
            m_dpiY = (int)dpiProperty.GetValue(null, null);
        }

        /// <summary>
        /// Instantiates a new instance of <see cref="TileImage" />.
        /// </summary>
        /// <param name="parameters">The tile parameters.</param>
        internal TileImage(TileParametersBase parameters)
            : base(parameters)
        {
        }

        /// <summary>
        /// Gets a bitmap of a tile.
        /// </summary>
        /// <returns>A bitmap containing a tile.</returns>
        internal BitmapSource GetImage()
        {
            // While the image is being reloaded, nothing is returned.
            if (m_locker.IsLocked)
                return null;
            // The image reference is read under the same lock as reloading uses.
            using (Latch latch = m_locker.Lock())
            {
                return m_internalImage;
            }
        }

        protected override void createImage(byte[] bytes)
        {
            // Image creation is moved to the thread pool so it does not block the caller.
            ThreadPool.QueueUserWorkItem(new WaitCallback(base.createImage), bytes);
        }

        /// <summary>
        /// Обновляет объект <see cref="BitmapSource" />.
        /// </summary>
        /// <param name="bytes">Изображение в виде массива байтов.</param>
        protected override void updateImage(byte[] bytes)
        {
            updateImage(this, bytes);
        }

        private static void updateImage(TileImage tile, byte[] bytes)
        {
            try
            {
                // Loading is cleared even when the bytes are empty and the old image is kept.
                tile.IsLoading = false;

                if (bytes == null || bytes.Length == 0)
                    return;

                // Сбрасывает признак исключения непосредственно перед загрузкой объекта. 
                tile.ResetException();

                // Освобождает внутреннюю картинку тайла.
                disposeInternalImage(tile);

                // Создает объект Bitmap.
                BitmapImage bitmap = new BitmapImage();
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    bitmap.BeginInit();
                    // OnLoad reads all data in EndInit, so the stream may be closed after the
                    // using block.
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.StreamSource = stream;
                    bitmap.EndInit();
                    // Freezing lets the bitmap, created off the UI thread, be drawn on the
                    // dispatcher thread.
                    bitmap.Freeze();

                    tile.m_internalImage = bitmap;
                }
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
            }
        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        protected override void readFromFile()
        {
            readFromFile(this);
        }

        private static void readFromFile(TileImage tile)
        {
            // Если файл не существует.
            if (!File.Exists(tile.FullFileName))
                tile.m_internalImage = null;

            try
            {
                // Освобождает внутренннее изображение тайла.
                disposeInternalImage(tile);

                // Создает объект Bitmap.
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                // OnLoad here also reads the file fully in EndInit, so the file is not held open.
                bitmap.UriSource = new Uri(tile.FullFileName);
                bitmap.EndInit();
                bitmap.Freeze();

                tile.m_internalImage = bitmap;
                // The file may be in remote location.
                tile.LastWriteTime = File.GetLastWriteTime(tile.FullFileName);
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
                // On failure the tile gets a bitmap with the error text in place of its image.
                createImageFromString(tile, ex.Message);
            }
        }

        /// <summary>
        /// Создает объект <see cref="BitmapImage"/>, как изображение из текста, и имеет его на внутреннем методе тайла.
        /// </summary>
        /// <param name="tile">Тайл, на который будет нанесена карта.</param>
        /// <param name="text">Текст, рисуемый на карте.</param>
        private static void createImageFromString(TileImage tile, string text)
        {
            try
            {
                // Disposes an inner image within the tile.
                disposeInternalImage(tile);

                // Updates the inner bitmap.
                tile.m_internalImage = createImageFromString(text);
            }
            catch (Exception ex)
            {
                tile.SetException(ex);
            }
        }

        /// <summary>
        /// Создает изображение из текста.
        /// </summary>
        /// <param name="text">Текст, размещаемый на изображении.</param>
        /// <returns>Сгенерированное изображение.</returns>
        private static BitmapSource createImageFromString(string text)
        {
            // Create the formatted text string.
            FormattedText formattedText = new FormattedText(
                text,
                CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, default(FontStretch)),
                8,
                Brushes.Red);

            // Draw the text on a visual.
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            drawingContext.DrawText(formattedText, new Point(2, 2));
            drawingContext.Close();

            // 256x256 pixels at the display DPI the type initializer read.
            RenderTargetBitmap targetBitmap = new RenderTargetBitmap(256, 256, m_dpiX, m_dpiY, PixelFormats.Pbgra32);
            targetBitmap.Render(drawingVisual);

            // Frozen so the bitmap can be drawn from another thread.
            targetBitmap.Freeze();

            return targetBitmap;
        }

        private static void disposeInternalImage(TileImage tile)
        {
            tile.m_internalImage = null;
        }
    }
}
