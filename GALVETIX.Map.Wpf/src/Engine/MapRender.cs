namespace GALVETIX.Map.Wpf.Engine
{
    using static GALVETIX.Map.Common.Components.Locker;
    using GALVETIX.Map.Common.Geometric;
    using GALVETIX.Map.Common.Tiles;
    using GALVETIX.Map.Common.Tiles.Loading;
    using GALVETIX.Map.Wpf.UI.Download;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Хранит и вычисляет все необходимое для формирования слоя карты.
    /// </summary>
    public class MapRender : MapRenderBase
    {
        /// <summary>
        /// Текущий язык окружения потока, в котором последний раз срендерилась карта. 
        /// </summary>
        private static int currentCultureLCID = 0;

        // Pen для рисования прозрачного объекта.
        private static Pen m_transparentPen = new Pen(Brushes.Transparent, 1);

        // Pen для рисования точки в отладке.
        private static Pen m_debugCenterPen = new Pen(Brushes.Yellow, 1);

        // Pen для рисования границы тайла в отладке.
        private static Pen m_debugTilePen = new Pen(Brushes.Blue, 1);

        // Счетчик.
        private MapCounter m_MapCounter;

        // Линейка.
        private MapRuler m_ruler;

        /// <summary>
        /// Текущее окно скачивания карты.
        /// </summary>
        internal static BulkDownloaderWindow ActiveBulkDownloaderWindow = null;

        /// <summary>
        /// Raised when a bulk download starts, and when it stops or its window goes.
        /// </summary>
        public static event EventHandler StartBulkDownloadEvent;
        public static event EventHandler EndBulkDownloadEvent;

        internal static void ThrowEventStartBulkDownload()
        {
            var handler = StartBulkDownloadEvent;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }

        internal static void ThrowEventEndBulkDownload()
        {
            var handler = EndBulkDownloadEvent;
            if (handler != null)
                handler(null, EventArgs.Empty);
        }

        // Статический конструктор.
        static MapRender()
        {
            // Initialize the static Pens and static Brushes.
            ZoomPen1 = new Pen(Brushes.White, 4);
            // Dashed wide white pen is drawn first and the narrower black one over it, so the zoom
            // frame stays visible on both dark and light tiles.
            ZoomPen1.DashStyle = DashStyles.Dash;
            // Frozen pens and brushes are read-only and can be shared across threads; assigning a
            // new unfrozen pen to these settable properties would lose that.
            ZoomPen1.Freeze();
            ZoomPen2 = new Pen(Brushes.Black, 2);
            ZoomPen2.DashStyle = DashStyles.Dash;
            ZoomPen2.Freeze();
            BorderPen = new Pen(Brushes.Red, 1);
            BorderPen.Freeze();
            BorderBrush = new SolidColorBrush(Colors.Black);
            // Opacity 0.1 only greys the out-of-map areas, leaving tiles beneath them visible.
            BorderBrush.Opacity = 0.1;
            BorderBrush.Freeze();
            GlobeGridPen = new Pen(Brushes.DarkBlue, 0.1);
            GlobeGridPen.Freeze();
            m_transparentPen.Freeze();
            m_debugCenterPen.Freeze();
            m_debugTilePen.Freeze();

            // Обновляет объекты, которые привязаны к текущему языку.
            setNoDataFormattedText();

            // Обработчик выхода из приложения.
            Application.Current.Exit += Current_Exit;
        }

        /// <summary>
        /// Pen 1 для рисования зуум-рамки.
        /// </summary>
        public static Pen ZoomPen1 { get; set; }

        /// <summary>
        /// Pen 2 для рисования зуум-рамки.
        /// </summary>
        public static Pen ZoomPen2 { get; set; }

        /// <summary>
        /// Pen для рисования границы карты.
        /// </summary>
        public static Pen BorderPen { get; set; }

        /// <summary>
        /// Pen для рисования сетки.
        /// </summary>
        public static Pen GlobeGridPen { get; set; }

        /// <summary>
        /// Brush для рисования границы карты.
        /// </summary>
        public static Brush BorderBrush { get; set; }

        /// <summary>
        /// Текст отсутствия карты для текущего языка.
        /// </summary>
        public static FormattedText NoDataFormattedText { get; set; }

        /// <summary>
        /// Если текущий язык изменился, обновляет объекты, которые привязаны к текущему языку.
        /// </summary>
        private static void setNoDataFormattedText()
        {
            // The formatted text is rebuilt only when the thread culture's LCID differs from the
            // one last used, so repeated renders cost nothing.
            if (currentCultureLCID == CultureInfo.CurrentCulture.LCID)
                return;

            // Font family and size are fixed here; callers can still replace NoDataFormattedText
            // through its public setter.
            NoDataFormattedText = new FormattedText(NoDataText, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Verdana"), 18, Brushes.Red);
            currentCultureLCID = CultureInfo.CurrentCulture.LCID;
        }

        /// <summary>
        /// Обработчик выхода приложения.
        /// </summary>
        private static void Current_Exit(object sender, ExitEventArgs e)
        {
        }

        internal MapRender(MapControl mapControl)
        {
            // MapControl must be set before the handlers below are attached, since they
            // dereference it.
            MapControl = mapControl;
            CustomContents = new List<IMapCustomContent>();

            m_MapCounter = new MapCounter(this);

            m_ruler = new MapRuler(this);

            // Odometer, ruler and counter all receive this instance, so they must be created after
            // CustomContents and before any render.
            Odometer = new MapOdometer(this);

            ZoomRect = new Rect();
            MapControl.SizeChanged += m_mapControl_SizeChanged;
            // TilesEngine.TileUpdated is a static event; without the unsubscription in Unload the
            // engine would keep this render alive.
            TilesEngine.TileUpdated += TilesEngine_TileUpdated;
            // Unloaded is the only shown path to Unload, so a control that is never unloaded keeps
            // its subscription.
            MapControl.Unloaded += m_mapControl_Unloaded;
        }

        /// <summary>
        /// Tells the control's listeners before and after each zoom.
        /// </summary>
        public override void ZoomToXY(int zoom, double x, double y)
        {
            MapControl.OnZoomHappened();
            base.ZoomToXY(zoom, x, y);
            MapControl.OnZoomEnded();
        }

        private void m_mapControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Unload();
        }

        private void m_mapControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Sizes are truncated to int, so fractional layout sizes lose up to one pixel.
            Centre.ControlWidth = (int)MapControl.ActualWidth;
            Centre.ControlHeight = (int)MapControl.ActualHeight;
            Invalidate();
        }

        internal void Unload()
        {
            // Unsubscribing before Destroy keeps tile updates from reaching a render that is being
            // torn down.
            TilesEngine.TileUpdated -= TilesEngine_TileUpdated;

            Destroy();
        }

        /// <summary>
        /// Обновляет тайл.
        /// </summary>
        /// <param name="tile">Тайл, подлежащий обновлению.</param>
        private void TilesEngine_TileUpdated(TileImageBase tile)
        {
            try
            {
                // Tile updates may arrive on loader threads; only the dispatcher thread may touch
                // the control.
                if (MapControl.Dispatcher.Thread == Thread.CurrentThread)
                {
                    InvalidateTile(tile);
                    return;
                }

                // Обратный вызов изнутри потока, где обработано событие.
                MapControl.Dispatcher.BeginInvoke(new TilesEngine.TileUpdatedHandler(TilesEngine_TileUpdated), tile);
            }
            catch (Exception ex)
            {
                // Exceptions are routed to onException rather than rethrown, since a throw here
                // would surface on a loader or dispatcher thread.
                onException(ex);
            }
        }

        /// <summary>
        /// Gets the underlying MapControl.
        /// </summary>
        public MapControl MapControl { get; private set; }

        /// <summary>
        /// Прямоугольник зуум-рамки для кадра карты.
        /// </summary>
        internal Rect ZoomRect { get; set; }

        /// <summary>
        /// Список объектов слоя и их параметров.
        /// </summary>
        public List<IMapCustomContent> CustomContents { get; private set; }

        /// <summary>
        /// Одометр.
        /// </summary>
        public MapOdometer Odometer { get; private set; }

        /// <summary>
        /// Добавляет пользовательский объект, есть его там еще нет.
        /// </summary>
        /// <param name="customContent">Добавляемый пользовательский объект.</param>
        /// <returns>true - если добавлен, false - если уже существует среди добавленных.</returns>
        public bool AddCustomContent(IMapCustomContent customContent)
        {
            if (customContent == null)
                return false;
            // Duplicates are rejected by reference (or the item's Equals), so each content is
            // drawn once per frame.
            if (CustomContents.Contains(customContent))
                return false;

            CustomContents.Add(customContent);
            MapControl.InvalidateVisual();
            return true;
        }

        /// <summary>
        /// Удаляет пользовательский объект, есть он добавлен.
        /// </summary>
        /// <param name="customContent">Удаляемый пользовательский объект.</param>
        /// <returns>true - если удален, false - если не был добавлен.</returns>
        public bool RemoveCustomContent(IMapCustomContent customContent)
        {
            if (customContent == null)
                return false;
            if (!CustomContents.Contains(customContent))
                return false;

            CustomContents.Remove(customContent);
            MapControl.InvalidateVisual();
            return true;
        }

        public void EditPath(string nameFind)
        {
            // Only the first content with a matching name is used; later ones with the same name
            // are never reached by these methods.
            IMapCustomContent content = CustomContents.Where(x => x.GetName() == nameFind).FirstOrDefault();
            if(content != null)
            {
                content.Edit();
            }
        }

        public bool FindEdit()
        {
            var contents = CustomContents.Where(x => x.IsEdit);
            // True when at least one custom content reports IsEdit.
            if (contents != null && contents.Count() > 0)
            {
                return true;
            }
            return false;
        }

        public void CreatePath(string nameFind, string name)
        {
            IMapCustomContent content = CustomContents.Where(x => x.GetName() == nameFind).FirstOrDefault();
            if (content != null)
            {
                content.Create(name);
            }
        }

        public void ClearMap(string nameFind)
        {
            IMapCustomContent content = CustomContents.Where(x => x.GetName() == nameFind).FirstOrDefault();
            if (content != null)
            {
                content.Clear();
            }
        }

        public void ClearMap(string nameFind, int index)
        {
            IMapCustomContent content = CustomContents.Where(x => x.GetName() == nameFind).FirstOrDefault();
            if (content != null)
            {
                content.Clear(index);
            }
        }

        public void SelectFigure(string nameFind, int index)
        {
            IMapCustomContent content = CustomContents.Where(x => x.GetName() == nameFind).FirstOrDefault();
            if (content != null)
            {
                content.Select(index);
            }
        }

        /// <summary>
        /// Renders the map inside.
        /// </summary>
        /// <param name="drawingContext">A drawing context.</param>
        /// <param name="root">A root canvas for FeatureEditor.</param>
        internal void RenderMap(DrawingContext drawingContext, Canvas root)
        {
            // The whole frame is built under the render lock, so tile and centre state cannot
            // change mid-draw.
            using (Latch latch = m_locker.Lock())
            {
                try
                {
                    // Выводилась ли на карту какая-то картинка, а не все тайлы - заглушки.
                    m_imagePainted = false;

                    // Centre must be recalculated before any tile position, border or text is
                    // derived from it.
                    Centre.Calculate();

                    // A transparent full-size rectangle makes the whole control area part of the
                    // drawing, so hit testing works even where no tile is drawn.
                    drawingContext.DrawRectangle(Brushes.Transparent, m_transparentPen, new Rect(0, 0, Centre.ControlWidth, Centre.ControlHeight));

                    // Рисует картинки, усредняющие тайлы более детального уровня.
                    paintZoomBackgroundIfNecessary(drawingContext);

                    // Draw the tiles.
                    paintTiles(drawingContext);

                    // Загрузились все тайлы или нет, перезагрузка добавленных тайлов все равно не должна быть выполнена. 
                    m_redownloadTiles = false;

                    // Если на экране не появилась ни одна картинка, показывает об этом на карте.
                    if (m_imagePainted == false && NoDataFormattedText != null)
                    {
                        // Редкий случай, когда при открытии карты язык еще не определен, и появляется запись без перевода.
                        // В этом случае перезаписывает строку перевода.
                        setNoDataFormattedText();

                        // Centred text: with a 200x24 message and centre (400,300) it starts at
                        // (300,288).
                        drawingContext.DrawText(NoDataFormattedText, new Point(Centre.ControlCentreX - NoDataFormattedText.Width / 2, Centre.ControlCentreY - NoDataFormattedText.Height / 2));
                    }

                    // Рисует объекты слоя.
                    drawCustom(drawingContext, root);

                    // Draw order sets z-order: tiles, custom content, debug lines, zoom frame,
                    // grid, borders, ruler, counter, odometer.
                    if (Flags.ShowDebug)
                    {
                        // Рисует центр карты - факультативно.
                        drawDebug(drawingContext);
                    }

                    // Освещает зуум-квадрат, если он есть.
                    if (ZoomRect.IsEmpty == false)
                    {
                        // The second, thinner dashed pen over the first gives a two-tone frame.
                        drawingContext.DrawRectangle(Brushes.Transparent, ZoomPen1, ZoomRect);
                        drawingContext.DrawRectangle(Brushes.Transparent, ZoomPen2, ZoomRect);
                    }

                    // Рисует сетку - факультативно.
                    if (Flags.ShowGlobeGrid)
                        drawGlobeGrid(drawingContext);

                    // Рисует рамку вокруг карты - факультативно.                
                    if (Flags.ShowBorders)
                        drawBorder(drawingContext);

                    if (Flags.ShowRuler)
                    {
                        m_ruler.Draw(drawingContext);
                    }

                    m_MapCounter.Draw(drawingContext);

                    if (m_isOdometerMode)
                    {
                        Odometer.Draw(drawingContext);
                    }

                }
                catch (Exception ex)
                {
                    // Perhaps, the map control is already disposed.
                    onException(ex);
                    // After a failure the message is painted at the top-left instead of leaving a
                    // blank control.
                    drawException(drawingContext, ex);
                }
            }
        }

        protected override void setTilesCounter(int count)
        {
            m_MapCounter.Count = count;
        }

        /// <summary>
        /// Рисует объекты слоя.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования.</param>
        private void drawCustom(DrawingContext drawingContext, Canvas root)
        {
            foreach (IMapCustomContent mapCustomContent in CustomContents)
            {
                try
                {
                    // Each content is guarded separately, so one failing overlay does not stop the
                    // others from drawing.
                    mapCustomContent.Draw(this, drawingContext, root);
                }
                catch (Exception ex)
                {
                    // Perhaps, the map control is already disposed.
                    onException(ex);
                    drawException(drawingContext, ex);
                }
            }
        }

        /// <summary>
        /// Рисует исключение на канве WPF.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования.</param>
        /// <param name="exception">Исключение.</param>
        private void drawException(DrawingContext drawingContext, Exception exception)
        {
            try
            {
                var text = new FormattedText(exception.Message, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Verdana"), 16, Brushes.Red);
                // Wrapping at the control width keeps long messages on screen.
                text.MaxTextWidth = Centre.ControlWidth;
                drawingContext.DrawText(text, new Point(1, 1));
            }
            catch (Exception ex)
            {
                onException(ex);
            }
        }

        /// <summary>
        /// Рисует тайл.
        /// </summary>
        /// <param name="drawing">Контекст рисования.</param>
        /// <param name="x">Колиничество тайлов в одном столбце экрана в одну сторону от её середины.</param>
        /// <param name="y">Колиничество тайлов в одной строке экрана в одну сторону от её середины.</param>
        /// <param name="tileSize">Размер тайла.</param>
        /// <returns>Объект класса, содержащего изображение тайла, по координатам экрана.</returns>
        protected override TileImageBase drawTile(object drawing, int x, int y, int tileSize)
        {
            // Example: central tile at (100,50), tileSize 256, x=-1, y=2 gives a rectangle at
            // (-156,562).
            Rect rect = new Rect(
                Centre.CentralTilePosX + tileSize * x,
                Centre.CentralTilePosY + tileSize * y,
                 tileSize, tileSize);
            // During zoom changes files are read synchronously unless ReadFilesAsynch forces
            // async.
            bool readFileAsync = m_zoomChanging == false;
            if (Flags.ReadFilesAsynch)
                readFileAsync = true;
            DrawingContext dc = drawing as DrawingContext;
            return drawTile(dc, rect, Centre.Zoom, Centre.GlobalTileNumX + x, Centre.GlobalTileNumY + y, readFileAsync);
        }

        /// <summary>
        /// Рисует тайл на экране.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования, если рисует экранная карта.</param>
        /// <param name="rect">Прямоугольник, в который рисует тайл.</param>
        /// <param name="zoom">Масштаб.</param>
        /// <param name="tileNumX">Глобальный номер тайла по X.</param>
        /// <param name="tileNumY">Глобальный номер тайла по Y.</param>
        /// <param name="readFileAsynch">true - чтение файла асинхронное.</param>
        /// <returns>Рисуемый тайл.</returns>
        private TileImage drawTile(DrawingContext drawingContext, Rect rect, int zoom, int tileNumX, int tileNumY, bool readFileAsynch)
        {
            // Rows outside 0..max-1 do not exist and are skipped; X is not checked here.
            var zoomCoof = TilesCalculator.GetMaxTileNum(zoom);

            if (tileNumY < 0 || tileNumY >= zoomCoof)
                return null;

            TileImage tile = getTile(zoom, tileNumX, tileNumY, readFileAsynch) as TileImage;

            if (tile != null)
            {
                var image = tile.GetImage();
                if (image != null)
                {
                    // A tile with a stored exception shows its message on white instead of its
                    // bitmap.
                    if (tile.HasException)
                    {
                        var text = new FormattedText(tile.LastException.Message, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Verdana"), 12, Brushes.Red);
                        text.MaxTextWidth = rect.Width;
                        drawingContext.DrawRectangle(Brushes.White, null, rect);
                        drawingContext.DrawText(text, new Point(rect.X, rect.Y));
                    }
                    else
                    {
                        // Actually draws a tile from a bitmap.
                        drawingContext.DrawImage(image, rect);
                    }
                    // If flag is set - draws a square around the tile.
                    if (Flags.ShowDebug)
                        drawingContext.DrawRectangle(Brushes.Transparent, m_debugTilePen, rect);

                    // Set only when a bitmap was obtained, so an empty screen shows the no-data
                    // text.
                    m_imagePainted = true;
                }
            }

            return tile;
        }

        /// <summary>
        /// Создает параметры тайла.
        /// </summary>
        /// <param name="environment">Тип карты.</param>
        /// <param name="zoom">Масштаб.</param>
        /// <param name="tileX">Колиничество тайлов в одном столбце экрана в одну сторону от её середины.</param>
        /// <param name="tileY">Колиничество тайлов в одной строке экрана в одну сторону от её середины.</param>
        /// <returns>Сформированные параметры тайла.</returns>
        public override TileParametersBase CreateileParameters(MapEnvironment environment, int zoom, int tileX, int tileY)
        {
            return new TileParameters(environment, zoom, tileX, tileY);
        }

        /// <summary>
        /// Рисует тайл высшего уровня, при отсутствии контроля с низшим.
        /// </summary>
        /// <param name="drawing">Контекст рисования.</param>
        /// <param name="zoom">Масштаб.</param>
        /// <param name="x">Позиция тайла X относительно центра карты.</param>
        /// <param name="y">Позиция тайла Y относительно центра карты.</param>
        /// <param name="tileSize">Размер тайла.</param>
        /// <param name="centralTileNumX">Центральная позиция тайла X.</param>
        /// <param name="centralTileNumY">Центральная позиция тайла Y.</param>
        /// <param name="divisorX">Доля отображения в области X.</param>
        /// <param name="divisorY">Доля отображения в области Y.</param>
        protected override void drawTileZoom(object drawing, int zoom, int x, int y, int tileSize, int centralTileNumX, int centralTileNumY, double divisorX, double divisorY)
        {
            DrawingContext dc = drawing as DrawingContext;
            // The fractional divisor shifts the larger tile back so that the part matching the
            // current view is aligned; the shift is truncated to whole pixels.
            Rect rect = new Rect(
                Centre.CentralTilePosX + tileSize * x - (int)(tileSize * divisorX),
                Centre.CentralTilePosY + tileSize * y - (int)(tileSize * divisorY),
                tileSize, tileSize);

            // Zoom background tiles are always read synchronously.
            drawTile(dc, rect, zoom, centralTileNumX + x, centralTileNumY + y, false);
        }

        /// <summary>
        /// Рисует рамку вокруг карты.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования.</param>
        private void drawBorder(DrawingContext drawingContext)
        {
            // Если рамка не видна, то ничего не рисует.
            if (Centre.BorderIsVisible == false)
                return;

            // Рисует красные линии по границе.
            drawingContext.DrawLine(BorderPen, new Point(Centre.LeftBorderX, Centre.TopBorderY), new Point(Centre.LeftBorderX, Centre.BottomBorderY));
            // Only vertical edges are drawn; top and bottom borders come from the Y bounds.
            drawingContext.DrawLine(BorderPen, new Point(Centre.RightBorderX, Centre.TopBorderY), new Point(Centre.RightBorderX, Centre.BottomBorderY));

            // Рисует серые области, на которых карты не должно быть.
            drawingContext.DrawRectangle(BorderBrush, m_transparentPen, new Rect(0, Centre.TopBorderY, Centre.LeftBorderX, (Centre.BottomBorderY - Centre.TopBorderY)));
            // Width ControlWidth - RightBorderX covers from the right border to the control edge.
            drawingContext.DrawRectangle(BorderBrush, m_transparentPen, new Rect(Centre.RightBorderX, Centre.TopBorderY, Centre.ControlWidth - Centre.RightBorderX, (Centre.BottomBorderY - Centre.TopBorderY)));
        }

        /// <summary>
        /// Рисует линии нулевой долготы, долготы 180 и экватора.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования.</param>
        private void drawGlobeGrid(DrawingContext drawingContext)
        {
            // Линия, указывающая прямую долготы 0.
            double lx0 = Centre.LongitudeToX(0);
            // Strict bounds skip a line lying exactly on the control edge.
            if (lx0 > 0 && lx0 < Centre.ControlWidth)
                drawingContext.DrawLine(GlobeGridPen, new Point(lx0, Centre.TopBorderY), new Point(lx0, Centre.BottomBorderY));

            // Линия, указывающая прямую долготы 180.
            double lx180 = Centre.LongitudeToX(180);
            if (lx180 > 0 && lx180 < Centre.ControlWidth)
                drawingContext.DrawLine(GlobeGridPen, new Point(lx180, Centre.TopBorderY), new Point(lx180, Centre.BottomBorderY));

            // Линия, указывающая широту 0.
            double latitude0 = Centre.LatitudeToY(0);
            if (latitude0 > 0 && latitude0 < Centre.ControlHeight)
                drawingContext.DrawLine(GlobeGridPen, new Point(0, latitude0), new Point(Centre.ControlWidth, latitude0));
        }

        /// <summary>
        /// Перерисовывает содержимое.
        /// </summary>
        public override void Invalidate()
        {
            try
            {
                if (MapControl == null)
                    return;

                // InvalidateVisual is only legal on the dispatcher thread; other threads re-post
                // the call.
                if (MapControl.Dispatcher.Thread == Thread.CurrentThread)
                {
                    MapControl.InvalidateVisual();
                    return;
                }

                // BeginInvoke queues the call instead of blocking the calling thread.
                MapControl.Dispatcher.BeginInvoke(new Action(() => Invalidate()));
            }
            catch (Exception ex)
            {
                onException(ex);
            }
        }

        /// <summary>
        /// Конвертирует точку экрана в точку географических координат.
        /// </summary>
        /// <param name="point">Точка экрана.</param>
        /// <returns>Точка географических координат.</returns>
        public GeoPoint PointToGeo(Point point)
        {
            // Fractional screen coordinates are truncated toward zero.
            return PointToGeo((int)point.X, (int)point.Y);
        }

        /// <summary>
        /// Рисует линии, проходящие через центр карты.
        /// </summary>
        /// <param name="drawingContext">Контекст рисования.</param>
        private void drawDebug(DrawingContext drawingContext)
        {
            drawingContext.DrawLine(m_debugCenterPen, new Point(Centre.ControlCentreX, 0), new Point(Centre.ControlCentreX, Centre.ControlHeight));
            drawingContext.DrawLine(m_debugCenterPen, new Point(0, Centre.ControlCentreY), new Point(Centre.ControlWidth, Centre.ControlCentreY));
        }

        protected override void bulkDownload(GeoPoint geoPoint1, GeoPoint geoPoint2)
        {
            // На карте только одно окно массового скачивания.
            if (ActiveBulkDownloaderWindow != null)
            {
                // An existing window is restored and brought forward rather than opening a second
                // one.
                ActiveBulkDownloaderWindow.WindowState = WindowState.Normal;
                ActiveBulkDownloaderWindow.Activate();
                return;
            }

            // Если карта не доступна.
            if (Environment.IsOffline)
            {
                MessageBox.Show(Common.Localization.Downloader_Loca.MapIsOffline, 
                    Common.Localization.Downloader_Loca.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Both corners must be defined before any window is created.
            if (!geoPoint1.IsDefined || !geoPoint2.IsDefined)
            {
                MessageBox.Show(Common.Localization.Downloader_Loca.WrongRegion,
                    Common.Localization.Downloader_Loca.Title, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // A new region cannot be opened while a bulk download is running.
            if (BulkDownloadsManager.Status == BulkDownloadsManagerStatusEnum.Progress)
            {
                MessageBox.Show(Common.Localization.Downloader_Loca.StopDownloading,
                    Common.Localization.Downloader_Loca.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Устанавливает область из двух точек и амплитуду зума, а скачиваемую карту - текущую.
            var window = new BulkDownloaderWindow(MapControl.Map, 
                geoPoint1.Longitude, geoPoint2.Longitude,
                geoPoint1.Latitude, geoPoint2.Latitude);
            // The owner may be null when the control is not inside a Window.
            window.Owner = GetParentWindow(MapControl);
            window.Show();
        }

        /// <summary>
        /// It is just a helper function to get parent Window for a WPF control.
        /// </summary>
        /// <param name="child">The control whose parent window is searched.</param>
        /// <returns>The parent window, or null if there is none.</returns>
        public static Window GetParentWindow(DependencyObject child)
        {
            // Walks up the visual tree recursively; returns null when the root is reached without
            // a Window.
            DependencyObject parent = VisualTreeHelper.GetParent(child);
            if (parent == null)
                return null;

            Window parentWindow = parent as Window;
            if (parentWindow != null)
            {
                return parentWindow;
            }
            else
            {
                return GetParentWindow(parent);
            }
        }

        /// <summary>
        /// Writes an exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        internal void OnException(Exception ex)
        {
            onException(ex);
        }
    }
}
