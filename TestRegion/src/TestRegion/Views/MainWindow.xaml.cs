using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Objects;
using Microsoft.Win32;
using TestRegion.Figures;
using TestRegion.Helper;
using TestRegion.Models;
using TestRegion.ViewModels;

namespace TestRegion.Views
{
    /// <summary>
    /// Hosts the map (WorkMap) with the drawn regions (DrawRegions) and routes (CustomLocations)
    /// over it, and MainViewModel as data context. A click on the map adds a point to the figure
    /// of the current mode (a radial region takes its centre, then a point of its rim); "Add
    /// figure" (Ctrl+D) names it and lists it.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly MainViewModel model = new MainViewModel();
        private readonly CustomLocations routes = new CustomLocations();
        private readonly DrawRegions regions = new DrawRegions();
        private Point pressed;

        public MainWindow()
        {
            InitializeComponent();
            model.AddCountry();
            model.WorkMap = WorkMap;
            model.GetRedactorsMap(routes, regions);
            model.SetELConf(new SwiftElConfiguration());
            WorkMap.Map.AddCustomContent(regions);
            WorkMap.Map.AddCustomContent(routes);
            WorkMap.PreviewMouseLeftButtonDown += (s, e) => pressed = e.GetPosition(WorkMap);
            WorkMap.PreviewMouseLeftButtonUp += WorkMap_Click;
            DataContext = model;
            Closed += (s, e) =>
            {
                model.UnLoaded();
                SwiftDeviceConnectorProxy.StopWatch();
            };
        }

        private void WorkMap_Click(object sender, MouseButtonEventArgs e)
        {
            Point point = e.GetPosition(WorkMap);
            // A drag pans the map; only a click adds a point.
            if (Math.Abs(point.X - pressed.X) > 3 || Math.Abs(point.Y - pressed.Y) > 3)
                return;
            GeoPoint geo = WorkMap.Map.PointToGeo(point);
            if (model.Mode == "Route")
                routes.AddPoint(geo);
            else if (model.Mode == "Print")
                regions.AddPoint(geo);
            else if (model.Mode == "Radial")
            {
                if (regions.IsEdtiRadial)
                    regions.AddRadius(geo);
                else
                    regions.AddCenterPoint(geo);
            }
            else
                return;
            WorkMap.InvalidateVisual();
        }

        /// <summary>
        /// Asks a name for the figure being drawn (NameFigure, Enter accepts), creates it and lists
        /// it under the category of the mode.
        /// </summary>
        private void AddFigure_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (model.Mode != "Route" && model.Mode != "Print" && model.Mode != "Radial")
                return;
            // Points are being drawn while the content is in edit mode.
            if (model.Mode == "Route" ? !routes.IsEdit : !regions.IsEdit)
                return;
            var nameFigure = new NameFigure();
            var dialog = new Window
            {
                Owner = this,
                Title = "Name",
                Content = nameFigure,
                DataContext = model,
                Width = 240,
                SizeToContent = SizeToContent.Height,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            dialog.CommandBindings.Add(new CommandBinding(CanvasAddCommands.CloseWindow, (s, a) =>
            {
                if (nameFigure.Tag != null)
                    dialog.DialogResult = true;
            }));
            if (dialog.ShowDialog() != true)
                return;
            string name = ((string)nameFigure.Tag).Trim();
            WorkMap.Map.CreatePath(model.Mode == "Route" ? TestTools.Properties.Resources.Routes : TestTools.Properties.Resources.Regions, name);
            // A figure is made only from enough points; otherwise its content stays in edit mode.
            if (model.Mode == "Route" ? !routes.IsEdit : !regions.IsEdit)
                model.AddRoute(name);
            WorkMap.InvalidateVisual();
        }

        private void CancelLastAction_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            model.CancelCommand.Execute(null);
            WorkMap.InvalidateVisual();
        }

        /// <summary>
        /// Puts the routes and regions of a KML file on the map and in the lists; a figure without
        /// a name, or with a name already listed, gets a free one.
        /// </summary>
        private void OpenKml_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "KML (*.kml)|*.kml" };
            if (dialog.ShowDialog(this) != true)
                return;
            var figures = WorkKML.ReadKML(dialog.FileName);
            if (figures == null)
                return;
            foreach (IFigure figure in figures)
            {
                bool road = figure is Road;
                string category = road ? TestTools.Properties.Resources.Routes : TestTools.Properties.Resources.Regions;
                figure.Name = model.CreateCorrectNameRoute(category, string.IsNullOrEmpty(figure.Name) ? "New figure" : figure.Name);
                if (road)
                {
                    routes.AddFigure(figure);
                    model.AddRoutes(new[] { figure.Name });
                }
                else
                {
                    regions.AddFigure(figure);
                    model.AddRegions(new[] { figure.Name });
                }
            }
            model.SearchResults.Refresh();
            WorkMap.InvalidateVisual();
        }

        private void DeviceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            model.SelectDeviceCommand.Execute(DeviceList.SelectedItem as SwiftDevice);
        }

        /// <summary>
        /// History runs from the start of the first day to the end of the last, in local time.
        /// </summary>
        private void HistoryDates_Changed(object sender, SelectionChangedEventArgs e)
        {
            model.TimeFrom = HistoryFrom.SelectedDate.HasValue ? DateTime.SpecifyKind(HistoryFrom.SelectedDate.Value.Date, DateTimeKind.Local) : (DateTime?)null;
            model.TimeTo = HistoryTo.SelectedDate.HasValue ? DateTime.SpecifyKind(HistoryTo.SelectedDate.Value.Date.AddDays(1).AddSeconds(-1), DateTimeKind.Local) : (DateTime?)null;
            CommandManager.InvalidateRequerySuggested();
        }

        private void Figures_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is DataCity city)
                model.GoToFiguireCommand.Execute(city);
        }

        /// <summary>
        /// Shows or hides a region; marks a route as the one that emulation drives.
        /// </summary>
        private void FigureCheck_Click(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is DataCity city)
                model.CheckCityCommand.Execute(new[] { city.Country, city.NameUser });
        }

        private void FigureDelete_Click(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is DataCity city)
                model.DeleteCityCommand.Execute(new[] { city.Country, city.NameUser });
        }
    }
}
