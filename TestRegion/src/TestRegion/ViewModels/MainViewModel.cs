/*
 * Runs a map-based test tool. The tool keeps three named groups in `countr` (regions, radial
 * regions and routes), shows them through SearchResults, and turns the tree's select, rename,
 * delete, clone and show/hide commands into calls on the two drawing helpers handed in by
 * GetRedactorsMap. It also replays a drawn route as a simulated trip. Start animates a car along
 * the route, and a two-second DispatcherTimer samples the car's screen position, converts it to
 * coordinates, adds up the distance travelled and posts each point to the selected device. Reports
 * coming back from the device are listed in ResultSendReceiveData. Map mouse handlers pause the
 * replay, while Stop, the end of the animation and the end of the route reset the shared counters
 * indexPoint, turnCount, distanses and Distance. AddCountry, GetRedactorsMap and SelectDevice must
 * run before the commands that read `countr`, the helpers or `device`.
 */
using LocationManager.Utils;
using Microsoft.Win32;
using GALVETIX.Map.Common.Geometric;
using GALVETIX.Map.Common.Tiles;
using GALVETIX.Map.Wpf;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Settings;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Event;
using GALVETIX.Swift.Messages.Mototrbo.Location;
using GALVETIX.Swift.Proto.Util;
using GALVETIX.Swift.Proto.Util.SwiftEvents;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using TestRegion.Figures;
using TestRegion.Helper;
using TestRegion.Models;
using TestTools;
using TestTools.Properties;
using TestTools.Views;
using MixedData = GALVETIX.Swift.Proto.MixedData;

namespace TestRegion.ViewModels
{
    /// <summary>
    /// Property setters notify through RaisePropertyChanged using literal property names, so
    /// renaming a property also means updating its string.
    /// </summary>
    public class MainViewModel : BusinessEntityBase
    {
        #region fields

        /// <summary>
        /// Region lists that renames and deletes keep in step with the tree, matched by
        /// NameHiddenForUser. While SetELConf has not been called this is null, and those updates
        /// are skipped through the null checks.
        /// </summary>
        private SwiftElConfiguration elConf;
        /// <summary>
        /// Draws polygon and radial figures, indexed in the same order as the Cites list of the
        /// matching group. Every index lookup here uses FindIndex on that list, so adding to or
        /// removing from one side without the other misaligns them.
        /// </summary>
        private DrawRegions regionsOnMap;
        /// <summary>
        /// Index of the last route vertex the car has passed. The tick handler reads vertices
        /// indexPoint and indexPoint + 1, and every stop or end resets it to 0.
        /// </summary>
        private int indexPoint;
        /// <summary>
        /// Range for the device history download. Both must have values before the history command
        /// is enabled.
        /// </summary>
        public DateTime? TimeTo, TimeFrom;
        /// <summary>
        /// Ticks every two seconds while a replay runs. UnLoaded may leave it null, so each use
        /// checks for null first.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Position in the Routes group of the route built from device history, or -1 when there is
        /// none. GoToPoint passes it on, and DeleteEvent shifts it when earlier routes are removed.
        /// </summary>
        private int currentIndexRoute = -1;
        /// <summary>
        /// Car position in coordinates, captured when the user starts to zoom or drag. It lets the
        /// car be put back on the same spot after the map view has moved.
        /// </summary>
        private GeoPoint StartMouseMovepoint1 = new GeoPoint { IsDefined = true };
        /// <summary>
        /// The three groups built by AddCountry. Most lookups use First, which throws until
        /// AddCountry has run.
        /// </summary>
        private readonly List<Counrtes> countr = new List<Counrtes>();
        private string _radius = String.Empty;
        private string _currentName = String.Empty;
        /// <summary>
        /// Current drawing tool: "Route", "Print", "Radial", "Ruler" or "None". AddRoute and
        /// CheckNameRoute use it to choose the group for a new figure.
        /// </summary>
        private string _mode = String.Empty;
        /// <summary>
        /// Detour value from the previous tick. The tick handler compares against it to tell when
        /// the car has turned past the next vertex.
        /// </summary>
        private double checkLast;
        private double _speedMin = 50;
        private double _speedMax = 50;
        /// <summary>
        /// Start overwrites this with the length that CustomLocations.Start returns. The replay
        /// ends once Distance comes within 0.001 of it.
        /// </summary>
        private double _route = 100;
        /// <summary>
        /// True while no replay is running. Start reads it to decide between playing and pausing.
        /// </summary>
        private bool _pause = true;
        /// <summary>
        /// Draws routes and the sent and received markers, and animates the car. Left and Top hold
        /// the car's screen position.
        /// </summary>
        private CustomLocations m_customLocations;
        private SwiftUdpConnector m_emulation;
        /// <summary>
        /// Device chosen through SelectDevice. Start and History dereference it, and
        /// HistoryHaveErrors keeps history disabled while it is null.
        /// </summary>
        private SwiftDevice device;
        /// <summary>
        /// Car screen position at the previous tick. While either coordinate is zero the vertex
        /// test is skipped, and the tick sends the car position itself.
        /// </summary>
        private Point lastPoint;
        private const string XmlFilter = "Configuration files (*.kml)|*.kml";
        /// <summary>
        /// Lengths in kilometres of the segments already passed, stored by vertex index. Their sum
        /// plus the partial segment the car is on gives Distance.
        /// </summary>
        private readonly List<double> distanses = new List<double>();
        private ICommand _deleteCityCommand;
        private ICommand _cleareCountryommand;
        private ICommand _RedactorCityCommand;
        private ICommand _CheckCityCommand;
        private ICommand _PrintMapCommand;
        private ICommand _StartCommand;
        private ICommand _StopCommand;
        private ICommand _GoToPointMapCommand;
        private ICommand _GoToFiguireCommand;
        private ICommand _SaveCommand;
        private ICommand _DataTagCommand;
        private ICommand _SelectDeviceCommand;
        private ICommand _SearchCommand;
        private ICommand _ChangeRadiusCommand;
        private ICommand _CloneCommand;
        private ICommand _loadPathFromDevice;
        private DateTime _lastTickTime;
        private ListCollectionView _searchResults;
        private int _valueLoad;
        private double _distance;
        private double _tickFrequency;
        /// <summary>
        /// Number of vertices passed in the current replay. Start hands it to CustomLocations.Start
        /// so a resumed replay continues from the last passed vertex.
        /// </summary>
        private int turnCount;
        /// <summary>
        /// True after a replay has ended or finished. The mouse handlers do nothing while it is
        /// set, and Start clears it.
        /// </summary>
        private bool stop;
        /// <summary>
        /// Mouse position at the last left-button press. MouseMove compares against it to tell a
        /// drag from a plain click.
        /// </summary>
        private Point pointStrart;
        /// <summary>Пока что такой костыль. Покачто при запуске через гпс пути не можем получать результаты отправления и результаты получения нам высылает само устройство через событие Client_DataReceived с некоторым опеределенным количеством точек.
        ///Он по идее нужен, когда мы закрываем возможность устройства посылать эти пакеты, но говроит нам, что находиться на такой-то точке.</summary>
        private List<Event> eventsReceive = new List<Event>();

        #endregion

        #region life cycle

        /// <summary>
        /// Creates the timer stopped, so nothing ticks until Start. Creates both result collections
        /// here so the view binds to non-null lists.
        /// </summary>
        public MainViewModel()
        {
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(2);
            // The tick handler needs WorkMap and m_customLocations. It returns without action
            // while either is missing.
            timer.Tick += someEventHandler;
            timer.Stop();

            ResultSendReceiveData = new ObservableCollection<Event>();
            ResultSendSendData = new ObservableCollection<Event>();
        }

        /// <summary>
        /// Rebuilds the three groups in a fixed order, each with an empty ID and no entries, and
        /// replaces SearchResults so the tree rebinds to the new list.
        /// </summary>
        public void AddCountry()
        {
            countr.Clear();
            countr.Add(new Counrtes(null, Resources.Regions) { ID = "" });
            countr.Add(new Counrtes(null, Resources.Radial_Regions) { ID = "" });
            countr.Add(new Counrtes(null, Resources.Routes) { ID = "" });
            SearchResults = new ListCollectionView(countr);
        }

        #endregion

        #region commands

        /// <summary>
        /// Cached on first read. It can run only when HistoryHaveErrors reports both times set and
        /// a device chosen.
        /// </summary>
        public ICommand LoadHistoryFromDeviceCommand => _loadPathFromDevice ??
                                                        (_loadPathFromDevice = new RelayCommand(History, HistoryHaveErrors));

        /// <summary>
        /// Built anew on every read, unlike the cached commands, so each binding read yields a
        /// separate command object.
        /// </summary>
        public ICommand ReleaseCommand => new RelayCommand(Release);

        public ICommand CancelCommand => new RelayCommand(CancelLastAction);

        public ICommand CloneCommand => _CloneCommand ?? (_CloneCommand = new RelayCommand<string>(p =>
        {
            Clone(p);

        }));

        /// <summary>
        /// Expects text whose first space-separated token is the new radius, for example "1.5 km".
        /// </summary>
        public ICommand ChangeRadiusCommand => _ChangeRadiusCommand ??
                                               (_ChangeRadiusCommand = new RelayCommand<string>(p =>
                                               {
                                                   ChangeRadius(p);

                                               }));
        public ICommand CleareCountryommand => _cleareCountryommand ??
                                               (_cleareCountryommand = new RelayCommand<string>(p =>
                                                {
                                                    Clear(p);
                                                }));

        /// <summary>
        /// Renames the selected entry. RenameRegion's returned text is dropped here.
        /// </summary>
        public ICommand SearchCommand => _SearchCommand ?? (_SearchCommand = new RelayCommand<string>(p =>
        {
            RenameRegion(p);

        }));  

        public ICommand SelectDeviceCommand => _SelectDeviceCommand ??
                                               (_SelectDeviceCommand = new RelayCommand<SwiftDevice>(p =>
                                               {
                                                   SelectDevice(p);

                                               }));


        public ICommand SaveCommand => _SaveCommand ?? (_SaveCommand = new RelayCommand<string>(p =>
        {
            Save();

        }));

        public ICommand DataTagCommand => _DataTagCommand ?? (_DataTagCommand = new RelayCommand<string>(p =>
        {
            GoToTab(p);

        }));

        /// <summary>
        /// Expects two strings: a group name and the index of a point on the current route.
        /// </summary>
        public ICommand GoToPointMapCommand => _GoToPointMapCommand ?? (_GoToPointMapCommand = new RelayCommand<string[]>(p =>
        {
            GoToPoint(p);

        }));

        public ICommand GoToFiguireCommand => _GoToFiguireCommand ?? (_GoToFiguireCommand = new RelayCommand<object>(p =>
        {
            GoToFigure(p);

        }));

        /// <summary>
        /// Toggles the visibility of the figure named by two strings, the group name and the user
        /// name.
        /// </summary>
        public ICommand CheckCityCommand => _CheckCityCommand ?? (_CheckCityCommand = new RelayCommand<string[]>(p =>
        {
            CheckEvent(p);


        }));


        /// <summary>
        /// One command for both play and pause: Start checks PauseProp to choose. CheckRoutes never
        /// disables it.
        /// </summary>
        public ICommand StartCommand => _StartCommand ?? (_StartCommand = new RelayCommand(Start, CheckRoutes));


        public ICommand StopCommand => _StopCommand ?? (_StopCommand = new RelayCommand(Stop));

        public ICommand RedactorCityCommand => _RedactorCityCommand ?? (_RedactorCityCommand = new RelayCommand<string[]>(p =>
        {
            RedactorEvent(p);

        }));

        /// <summary>
        /// The parameter names the tool to toggle: "Route", "Ruler", "Print" or "Radial".
        /// </summary>
        public ICommand ModeDrawMapCommand => _PrintMapCommand ?? (_PrintMapCommand = new RelayCommand<string>(p =>
        {
            PrintMap(p);
        }));

        /// <summary>
        /// Expects the group name and the user name of the entry to remove.
        /// </summary>
        public ICommand DeleteCityCommand => _deleteCityCommand ?? (_deleteCityCommand = new RelayCommand<string[]>(p =>
        {
            DeleteEvent(p);

        }));

        #endregion

        #region properties

        /// <summary>
        /// Handler made in CreateListener. Each successful Start replaces it.
        /// </summary>
        public SwiftElHandler SwiftElHandlerDevice { get; set; }
        /// <summary>
        /// Set from outside. Some methods check it for null and others use it directly, so it must
        /// be set before map commands run.
        /// </summary>
        public MapControl WorkMap { get; set; }

        /// <summary>
        /// Points reported back by the device, in arrival order. Each Index is its 1-based position
        /// at the time it was added.
        /// </summary>
        public ObservableCollection<Event> ResultSendReceiveData { get; set; }
        /// <summary>
        /// Points posted to the device during a replay. The first one is the car's start position
        /// with speed 0.
        /// </summary>
        public ObservableCollection<Event> ResultSendSendData { get; set; }

        /// <summary>
        /// Always replaced with a new view over `countr` instead of being refreshed, so the tree
        /// rebuilds after each change to the groups.
        /// </summary>
        public ListCollectionView SearchResults
        {
            get => _searchResults;
            set
            {
                _searchResults = value;
                RaisePropertyChanged("SearchResults");
            }
        }

        /// <summary>
        /// Text such as "0.250 km", set when a radial region is chosen in GoToFigure.
        /// </summary>
        public string Radius
        {
            get => _radius;
            set
            {
                _radius = value;
                RaisePropertyChanged("Radius");
            }
        }

        public int ValueLoad
        {
            get => _valueLoad;
            set
            {
                _valueLoad = value;
                RaisePropertyChanged("ValueLoad");
            }
        }

        public string CurrentName
        {
            get => _currentName;
            set
            {
                _currentName = value;
                RaisePropertyChanged("CurrentName");
            }
        }

        public string Mode
        {
            get => _mode;
            set
            {
                _mode = value;
                RaisePropertyChanged("Mode");
            }
        }

        public double SpeedMin
        {
            get => _speedMin;
            set
            {
                _speedMin = value;
                RaisePropertyChanged("SpeedMin");
            }
        }

        public double SpeedMax
        {
            get => _speedMax;
            set
            {
                _speedMax = value;
                RaisePropertyChanged("SpeedMax");
            }
        }

        /// <summary>
        /// Kilometres travelled in the current replay. The tick handler recomputes it, and Start
        /// reads it to tell a fresh start (0) from a resume.
        /// </summary>
        public double Distance
        {
            get => _distance;
            set
            {
                _distance = value;
                RaisePropertyChanged("Distance");
            }
        }

        /// <summary>
        /// Set to a tenth of the route length when a replay starts.
        /// </summary>
        public double TickFrequency
        {
            get => _tickFrequency;
            set
            {
                _tickFrequency = value;
                RaisePropertyChanged("TickFrequency");
            }
        }

        public double Route
        {
            get => _route;
            set
            {
                _route = value;
                RaisePropertyChanged("Route");
            }
        }

        /// <summary>
        /// Mirrors the play state for the view. True means paused or stopped.
        /// </summary>
        public bool PauseProp
        {
            get => _pause;
            set
            {
                _pause = value;
                RaisePropertyChanged("PauseProp");
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Opens the device client and adds a MyProgressBar to the root Grid of each open window
        /// titled "Test Tools". The bar downloads reports between TimeFrom and TimeTo and raises
        /// Complete when done. Nothing happens while device.Client is null, and exceptions while
        /// placing the bar are swallowed.
        /// </summary>
        private void History()
        {
            if (device.Client != null)
            {
                device.Client.Open();
                if (device.Client.IsOpen)
                {
                    // Value throws when the range is unset. The command's CanExecute guard keeps
                    // that from happening through the UI.
                    var startTime = this.TimeFrom.Value; //for safe using
                    var endTime = this.TimeTo.Value; //for safe using

                    try
                    {
                        // Every matching window whose content is a Grid gets its own bar and its
                        // own download.
                        foreach (System.Windows.Window win in Application.Current.Windows)
                            if (win.Title.Equals("Test Tools") && win.Content != null)
                                if (win.Content is System.Windows.Controls.Grid grid)
                                {
                                    var progressBar = new MyProgressBar(device, startTime, endTime);
                                    grid.Children.Add(progressBar);
                                    progressBar.Complete += ProgBar_Complete;
                                    progressBar.Start();
                                }

                    }
                    catch (Exception) { }

                }
                else
                    MessageBox.Show("Device did not connect!");
            }
        }

        /// <summary>
        /// Called when a history download ends. It builds a route from the reported GPS points,
        /// puts it in place of every drawn route, files it under Routes as "NewHistory" (or a
        /// numbered variant), and then lists the reports as received events.
        /// </summary>
        private void ProgBar_Complete(object sender, EventArgs e)
        {
            var progBar = sender as MyProgressBar;
            if (progBar != null)
            {
                List<MixedData> reports = null;

                reports = progBar.report;

                if (reports != null && reports.Any())
                {
                    var mapGPS = new Road();
                    var mapWithData = reports.Where(x => x.EventsCollection != null && x.EventsCollection.Any());
                    // Lazy query: the Any check and Set each enumerate the reports again.
                    var item = reports.Where(x => x.GPSPoint != null).Select(mixedData => new GeoPoint(mixedData.GPSPoint.Latitude, mixedData.GPSPoint.Longitude));

                    if (item != null && item.Any())
                    {
                        ResultSendSendData.Clear();
                        ResultSendReceiveData.Clear();

                        // The send and receive markers and both lists are cleared only when the
                        // history holds GPS points. Otherwise the previous results stay.
                        m_customLocations.ClearPointsReceave(true);
                        m_customLocations.ClearPointsSend();

                        mapGPS.Set(item);
                        // Removes all drawn routes, so the history route becomes the only figure
                        // in CustomLocations.
                        m_customLocations.Clear();
                        m_customLocations.AddFigure(mapGPS);
                        // Mode must be "Route" so that AddRoute files the name under Routes.
                        // AddRoute then sets Mode back to "None".
                        Mode = "Route";
                        // Taken before AddRoute appends, so it becomes the index of the new entry.
                        // With two routes listed it is 2, and the history route is added at index
                        // 2.
                        currentIndexRoute = countr.First(x => x.Name == Resources.Routes).Cites.Count;
                        AddRoute("NewHistory");
                    }

                    // Runs even when no report had GPS. Entries left at zero coordinates are then
                    // skipped inside.
                    OnRepportArrived(reports);
                }
            }
        }

        private bool HistoryHaveErrors(object obj)
        {
            return TimeFrom.HasValue && TimeTo.HasValue && device != null;
        }

        /// <summary>
        /// Turns a list of downloaded reports into events, one per report with non-zero
        /// coordinates. It replaces the content of ResultSendReceiveData and adds map markers
        /// through the UI dispatcher.
        /// </summary>
        public void OnRepportArrived(List<MixedData> reports)
        {
            if (reports.Any())
            {
                eventsReceive.Clear();

                ResultSendReceiveData.Clear();
                foreach (MixedData report in reports)
                {

                    GeoPoint gp = new GeoPoint();
                    if (report.GPSPoint != null)         // Работает изначально тока с GPS точками
                    {
                        gp = new GeoPoint(report.GPSPoint.Latitude, report.GPSPoint.Longitude);
                    }

                    // A point with both latitude and longitude zero is not listed.
                    if (!ResultSendReceiveData.Any(x => x.Location.Latitude == gp.Latitude && x.Location.Longitude == gp.Longitude)
                        &&
                       (gp.Latitude != 0 || gp.Longitude != 0))
                    {
                        Event mrEvent = new Event();
                        mrEvent.Location = gp;
                        // Time is stored as text. The other overload parses the last entry's Time
                        // back with DateTime.Parse, so this format must stay parseable.
                        mrEvent.Time = report.DatetimeInfo.ToString("HH:mm:ss.fff t z");
                        if (report.EventsCollection != null && report.EventsCollection.Count > 0)
                        {
                            // With several events in one report, each one overwrites EventData, so
                            // the last event wins. Param1 and Param2 come only from two-parameter
                            // events and keep earlier values when a later event has none.
                            foreach (var eventContainer in report.EventsCollection)
                            {
                                mrEvent.EventData = (SwiftEventTypes)eventContainer.Event;
                                if (eventContainer is SwiftEventW2Param p)
                                {
                                    mrEvent.Param1 = p.Param;
                                    mrEvent.Param2 = p.Param2;
                                }
                            }
                        }
                        eventsReceive.Add(mrEvent);
                    }
                }
            }


            if (eventsReceive.Any())
            {
                // Runs on the UI thread because ResultSendReceiveData is bound to the view and
                // markers are drawn on the map.
                Application.Current.Dispatcher.Invoke(
                    () =>
                    {
                        foreach (Event eventReceive in eventsReceive)
                        {

                            eventReceive.Index = ResultSendReceiveData.Count + 1;
                            // The third argument tells whether the point carried an event, so
                            // event points can be drawn differently.
                            m_customLocations.AddPointsReceave(eventReceive.Location, WorkMap.Map.GeoToPoint(eventReceive.Location.Latitude, eventReceive.Location.Longitude), eventReceive.EventData != 0);
                            ResultSendReceiveData.Add(eventReceive);
                        }
                    });
            }
        }

        /// <summary>
        /// Adds the newest points from a live device report. A report with an invalid time or no
        /// data is ignored, and nothing is added until ResultSendReceiveData already holds an
        /// entry, which Start seeds with the car's start point.
        /// </summary>
        public void OnRepportArrived(MixedDataReportV5 report)
        {
            if (!report.TimeIsValidly || !report.ListData.Any())
                return;

            eventsReceive.Clear();
            if (ResultSendReceiveData.Any())
            {

                // The last listed entry's time is the cut-off. Only report items strictly newer
                // than it are taken.
                DateTime timeLastSendRec = DateTime.Parse(ResultSendReceiveData.Last().Time);   // Получили последнее время запихивания информации
                foreach (var mrd in report.ListData)
                {
                    // The walk stops at the first item that is not newer, so the data is expected
                    // newest first. Example: last listed 10:00:05, report items 10:00:09,
                    // 10:00:07, 10:00:03; the first two are taken and the walk stops at the third.
                    if (mrd.DatetimeInfo <= timeLastSendRec)
                        break;
                    GeoPoint gp = new GeoPoint();
                    if (mrd.GPSPoint != null)         // Работает изначально тока с GPS точками
                    {
                        gp = new GeoPoint(mrd.GPSPoint.Latitude, mrd.GPSPoint.Longitude);
                    }

                    if (!ResultSendReceiveData.Any(x => x.Location.Latitude == gp.Latitude && x.Location.Longitude == gp.Longitude)
                        &&
                       (gp.Latitude != 0 || gp.Longitude != 0))
                    {
                        Event mrEvent = new Event();
                        mrEvent.Location = gp;
                        mrEvent.Time = mrd.DatetimeInfo.ToString("HH:mm:ss.fff t z");
                        if (mrd.EventsCollection != null && mrd.EventsCollection.Count > 0)
                        {
                            foreach (var eventContainer in mrd.EventsCollection)
                            {
                                mrEvent.EventData = (SwiftEventTypes)eventContainer.Event;
                                if (eventContainer is SwiftEventW2Param p)
                                {
                                    mrEvent.Param1 = p.Param;
                                    mrEvent.Param2 = p.Param2;
                                }
                            }
                        }
                        eventsReceive.Add(mrEvent);
                    }
                }


            }
            if (eventsReceive.Any())
            {
                // Reversed so the oldest new point is added first. In the example, 10:00:07 gets
                // the lower Index and 10:00:09 the next one.
                eventsReceive.Reverse();
                Application.Current.Dispatcher.Invoke(
                    () =>
                    {
                        foreach (Event eventReceive in eventsReceive)
                        {
                            eventReceive.Index = ResultSendReceiveData.Count + 1;
                            m_customLocations.AddPointsReceave(eventReceive.Location, WorkMap.Map.GeoToPoint(eventReceive.Location.Latitude, eventReceive.Location.Longitude), eventReceive.EventData != 0);
                            ResultSendReceiveData.Add(eventReceive);
                        }
                    });
            }

        }

        /// <summary>
        /// Timer tick. It finds where the car is, decides whether it has passed the next route
        /// vertex, updates Distance, lists the sent point and posts it to the device with a speed.
        /// The replay ends once Distance reaches Route.
        /// </summary>
        private void someEventHandler(object sender, EventArgs args)
        {
            if (WorkMap != null)
                if (m_customLocations != null)
                {
                    Point pointCar = new Point(m_customLocations.Left, m_customLocations.Top);

                    double distanceBetweenTwoPoints = 0;

                    // ResultDistance gives route vertex coordinates by index. Vertices past the
                    // end come back undefined, and then no point is sent this tick.
                    GeoPoint point0 = m_customLocations.ResultDistance(indexPoint); // смотрим наш предыдущий отправленный пункт
                    GeoPoint point1 = WorkMap.Map.PointToGeo(pointCar.X, pointCar.Y); // смотрим наш текущий пункт
                    GeoPoint nextPoint = m_customLocations.ResultDistance(indexPoint + 1); // смотрим след пункт
                    if (point0.IsDefined && nextPoint.IsDefined)
                    {
                        var prevDistance = 0.0;

                        bool CheckSend = false;

                        if (lastPoint.X != 0 && lastPoint.Y != 0)
                        {
                            // Straight-line segment length in raw degrees. This is used only to
                            // compare shapes, not to measure distance.
                            var d01 = Math.Sqrt((nextPoint.Latitude - point0.Latitude) * (nextPoint.Latitude - point0.Latitude) +
                                        (nextPoint.Longitude - point0.Longitude) * (nextPoint.Longitude - point0.Longitude));

                            var d11 = Math.Sqrt((point1.Latitude - point0.Latitude) * (point1.Latitude - point0.Latitude) +
                                                (point1.Longitude - point0.Longitude) * (point1.Longitude - point0.Longitude));

                            double distanceBetween01Andcurrent = 0;
                            int indCheck = 0;
                            // The car is farther from the last vertex than the whole segment is
                            // long, so it has already gone past the next vertex.
                            if (d01 < d11) // то что идет впереди есть 2ая точка
                            {
                                CheckSend = true;
                                indCheck++;
                            }
                            else
                            {
                                // Detour of the car off the straight segment: distance car to next
                                // plus vertex to car, minus the segment, scaled by 1000. Example:
                                // vertex (0,0), next (0.01,0), car (0.01,0.002) gives (0.002 +
                                // 0.0101980 − 0.01) × 1000 ≈ 2.2.
                                distanceBetween01Andcurrent = (Math.Sqrt((nextPoint.Latitude - point1.Latitude) * (nextPoint.Latitude - point1.Latitude) +
                                                                       (nextPoint.Longitude - point1.Longitude) * (nextPoint.Longitude - point1.Longitude)) + d11 - d01) * 1000;

                                // A detour that grew by more than 0.1 since the last tick means
                                // the car has turned off this segment, so the next vertex counts
                                // as passed.
                                if (distanceBetween01Andcurrent - checkLast > 0.1)
                                {
                                    CheckSend = true;    // заходим если далее новая заточка
                                }
                                indCheck++;
                            }

                            checkLast = distanceBetween01Andcurrent;
                        }

                        if (CheckSend) // заходим если далее новая заточка
                        {
                            var nextIndex = indexPoint + 1;

                            // Stores the full length of the passed segment. It appends for a new
                            // index and overwrites an index that was already filled, for example
                            // after a resume.
                            distanceBetweenTwoPoints = TilesCalculator.CalculateDistance(point0.Latitude, point0.Longitude, m_customLocations.ResultDistance(nextIndex).Latitude, m_customLocations.ResultDistance(nextIndex).Longitude);

                            if (!distanses.Any() || distanses.Count <= indexPoint)
                            {
                                distanses.Add(MapCentre.MetersToKilometers(distanceBetweenTwoPoints));
                            }
                            else
                            {
                                distanses[indexPoint] = MapCentre.MetersToKilometers(distanceBetweenTwoPoints);
                            }

                            // The passed vertex itself is sent, not the car position. The added
                            // partial length is measured from that vertex to the car.
                            point0 = m_customLocations.ResultDistance(nextIndex); // смотрим наш предыдущий отправленный пункт
                            distanceBetweenTwoPoints = TilesCalculator.CalculateDistance(point0.Latitude, point0.Longitude, point1.Latitude, point1.Longitude);

                            prevDistance = Distance;

                            Distance = distanses.Sum() + MapCentre.MetersToKilometers(distanceBetweenTwoPoints); // по сути длина всей карты, грубо говоря, 
                            // Advances to the passed vertex, so the next tick measures along the
                            // following segment.
                            indexPoint = nextIndex; // создаем новый индекс для отправленного пункта

                            m_customLocations.AddPointSend(point0);

                            // Speed is the distance gained since the previous tick times 1800,
                            // truncated. Example: Distance grows by 0.025 km, giving speed 45. It
                            // falls back to 1 when GetSpeed returns 0.
                            var speed = m_customLocations.GetSpeed(WorkMap.Map) != 0 ? (int)((Distance - prevDistance) * 1800) : 1;
                            Application.Current.Dispatcher.Invoke(
                                new Action(
                                    () =>
                                    {
                                        ResultSendSendData.Add(
                                            new Event
                                            {
                                                Index = ResultSendSendData.Count + 1,
                                                Location = point0,
                                                Time = DateTime.Now.ToString("HH:mm:ss.fff"),
                                                Speed = speed
                                            });
                                    }));

                            if (device != null)
                            {
                                if (device.Client != null && device.Client.IsOpen)
                                {
                                    // Posted only while the client is open. Otherwise the point is
                                    // just listed and drawn.
                                    device.SupportGpsEmulation.PostGpsPoint(
                                        new TriggeredLocationReportNoConst(DateTime.Now, point0.Latitude, point0.Longitude)
                                        {
                                            Location = { SpeedHor = speed }
                                        });
                                }
                            }
                            // Counts passed vertices so a resume through Start continues after
                            // them.
                            turnCount++;
                        }
                        else
                        {
                            // смотрим наш предыдущий отправленный пункт
                            distanceBetweenTwoPoints = TilesCalculator.CalculateDistance(point0.Latitude, point0.Longitude, point1.Latitude, point1.Longitude);
                            // The car has not reached the next vertex, so its own position is
                            // sent, and Distance is the passed segments plus the stretch from the
                            // last vertex to the car.
                            prevDistance = Distance;

                            Distance = distanses.Sum() + MapCentre.MetersToKilometers(distanceBetweenTwoPoints); // по сути длина всей карты, грубо говоря, 
                            m_customLocations.AddPointSend(point1);
                            var speed = m_customLocations.GetSpeed(WorkMap.Map) != 0 ? (int)((Distance - prevDistance) * 1800) : 1;
                            Application.Current.Dispatcher.Invoke(
                                new Action(
                                    () =>
                                    {
                                        ResultSendSendData.Add(
                                            new Event
                                            {
                                                Index = ResultSendSendData.Count + 1,
                                                Location = point1,
                                                Speed = speed,
                                                Time = DateTime.Now.ToString("HH:mm:ss.fff")
                                            });
                                    }));

                            if (device != null)
                            {
                                if (device.Client != null && device.Client.IsOpen)
                                {
                                    device.SupportGpsEmulation.PostGpsPoint(
                                        new TriggeredLocationReportNoConst(DateTime.Now, point1.Latitude, point1.Longitude)
                                        {
                                            Location = { SpeedHor = speed }
                                        });
                                }
                            }
                        }


                        // Stored so later ticks run the vertex test. A point with a zero
                        // coordinate would switch the test off.
                        lastPoint.X = pointCar.X;
                        lastPoint.Y = pointCar.Y;
                    }


                    WorkMap.InvalidateVisual();

                    // End of route: stops the animation and timer, resets the counters and marks
                    // the replay stopped. The result lists stay for review.
                    if ((Route - Distance) <= 0.001)
                        if (WorkMap != null)
                            if (m_customLocations != null)
                            {
                                m_customLocations.Stop();
                                if (timer != null)
                                    timer.Stop();

                                turnCount = 0;
                                indexPoint = 0;
                                distanses.Clear();
                                Distance = 0;
                                PauseProp = true;
                                stop = true;
                            }
                }
        }


        /// <summary>
        /// Prepares the device for a replay. It needs GPS emulation support, turns emulation mode
        /// on and subscribes to incoming data. It returns false, and Start stops, when support is
        /// missing or the switch fails.
        /// </summary>
        private bool CreateListener()
        {
            if (device.SupportGpsEmulation != null)
            {
                var handler = new SwiftElHandler();
                // SwiftElHandlerDevice is only stored here; nothing in this class sends it.
                // The three functions below name event-logic members that no part holds (an older
                // TriggerFeature.MovedСoordinates, TControl.BT, SwiftElFuncTraceEvent.TEvent.RTC100ms),
                // so they stay out of the build and the stored handler stays empty.
                //handler.SwiftFuns.Add(new SwiftElSetReportParams { ReportSetting = new ReportSettings { TriggerFeature = TriggerFeature.MovedСoordinates, ReportPeriod = 10, RetransmitCount = 0 } });
                //handler.SwiftFuns.Add(new SwiftElSetReportParams { ReportSetting = new ReportSettings { TriggerFeature = TriggerFeature.MovedСoordinates, ReportPeriod = 10, RetransmitCount = 0 } });
                //handler.SwiftFuns.Add(new SwiftElFuncTraceEvent { Event = SwiftElFuncTraceEvent.TEvent.RTC100ms, Control = TControl.BT });
                SwiftElHandlerDevice = handler;

                try
                {
                    device.SupportGpsEmulation.TurnOnEmulationMode();
                }
                catch (Exception)
                {
                    // On failure the device is reset and the user is told to retry after it
                    // restarts.
                    device.Client.SystemReset();
                    MessageBox.Show("Can`t Turn On Emulation Mode. Please reapet after device load");
                    return false;
                }

                // Detaching first keeps repeated Starts from subscribing the handler twice, which
                // would list each report twice.
                device.Client.DataReceived -= Client_DataReceived;
                device.Client.DataReceived += Client_DataReceived;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only MixedDataReportV5 messages are listed. Every other message type is ignored.
        /// </summary>
        private void Client_DataReceived(ClientBase sender, Message args)
        {
            var message = args as MixedDataReportV5;

            if (message == null) return;


            OnRepportArrived(message);
        }



        /// <summary>
        /// Keeps the start command always enabled. Start itself checks that a route exists.
        /// </summary>
        private bool CheckRoutes(object obj)
        {
            return true;
        }

        /// <summary>
        /// Toggles the replay. While paused, it checks for a route and a device, opens the client,
        /// prepares emulation and starts the car from where it stands. A fresh start also clears
        /// earlier results. While playing, it pauses the car and the timer. Either way it clears
        /// `stop`, so the mouse handlers react again.
        /// </summary>
        private void Start()
        {
            // Throws unless AddCountry has built the Routes group.
            bool check = countr.First(x => x.Name.Equals(Resources.Routes)).Cites.Any();
            if (!check)
            {
                _ = MessageBox.Show("You didn't select any route");
                return;
            }
            if (PauseProp)
            {
                if (device == null)
                {
                    _ = MessageBox.Show("Error create SwiftTrackerClient");
                    return;
                }
                // Open reports success as a bool. The replay stops with a message when the
                // connection fails.
                if (!device.Client.IsOpen)
                {
                    if (!device.Client.Open())
                    {
                        _ = MessageBox.Show("Can`t connect to device.");
                        return;
                    }
                }

                if (CreateListener())
                {
                    if (WorkMap != null)
                        if (m_customLocations != null)
                            if (SpeedMin > 0 && SpeedMax > 0)
                            {

                                // Map handlers pause the replay while the user zooms or drags, so
                                // sent points match the car's position on screen.
                                // Each is removed first, so a resume does not attach it twice.
                                m_customLocations.endAnimation -= M_customLocations_endAnimation;
                                m_customLocations.endAnimation += M_customLocations_endAnimation;
                                WorkMap.MouseWheel -= this.WorkMap_MouseWheel;
                                WorkMap.MouseWheel += this.WorkMap_MouseWheel;
                                WorkMap.MouseMove -= this.WorkMap_MouseMove;
                                WorkMap.MouseMove += this.WorkMap_MouseMove;
                                WorkMap.MouseLeftButtonDown -= this.WorkMap_MouseLeftButtonDown;
                                WorkMap.MouseLeftButtonDown += this.WorkMap_MouseLeftButtonDown;
                                // Passes turnCount and Distance so the animation resumes from the
                                // last passed vertex. A result of 0 or less means the route could
                                // not be used.
                                Route = m_customLocations.Start(SpeedMin, SpeedMax, turnCount, WorkMap.Map, Distance);
                                if (Route > 0)
                                {
                                    // Distance 0 means a fresh start, as set by Stop, the route
                                    // end and end of animation. A resume keeps the earlier
                                    // results.
                                    if (Distance == 0)
                                    {
                                        ResultSendSendData.Clear();
                                        ResultSendReceiveData.Clear();

                                        m_customLocations.ClearPointsReceave(true);
                                        m_customLocations.ClearPointsSend();
                                    }

                                    _lastTickTime = DateTime.Now;

                                    Point pointCar = new Point(m_customLocations.Left, m_customLocations.Top);

                                    GeoPoint point1 = WorkMap.Map.PointToGeo(pointCar.X, pointCar.Y);
                                    // Seeds both lists and the map with the start point, so the
                                    // send list begins at speed 0 and the live-report overload has
                                    // a last time to compare against.
                                    m_customLocations.AddPointSend(point1);
                                    m_customLocations.AddPointsReceave(point1, WorkMap.Map.GeoToPoint(point1.Latitude, point1.Longitude), false);
                                    // Sets the previous position, so the first tick already runs
                                    // the vertex test.
                                    lastPoint = pointCar;                                   

                                    Application.Current.Dispatcher.Invoke(new Action(() =>
                                    {
                                        ResultSendSendData.Add(new Event
                                        {
                                            Index = ResultSendSendData.Count + 1,
                                            Location = point1,
                                            Time = DateTime.Now.ToString("hh:mm:ss t z"),
                                            Speed = 0
                                        });
                                        
                                        ResultSendReceiveData.Add(new Event
                                        {
                                            Index = ResultSendReceiveData.Count + 1,
                                            Location = point1,
                                            Time = DateTime.Now.ToString("HH:mm:ss.fff"),
                                            Speed = 0
                                        });
                                    }));

                                    TickFrequency = Route / 10;
                                    WorkMap.Map.Invalidate();
                                    if (timer != null)
                                    {
                                        m_customLocations.StartAnim();                                        
                                        // Stopping before starting restarts the interval, so the
                                        // first tick comes a full two seconds after the car
                                        // starts.
                                        timer.Stop();
                                        timer.Start();
                                    }
                                    PauseProp = false;                                    
                                }
                                else
                                {
                                    // The route could not be started: the tool returns to the
                                    // paused state, closes the client and resets Distance.
                                    _ = MessageBox.Show(
                                        "Route is Uncorrect. Are you checked any route? Or maybe you create route with length > 500 km");
                                    m_customLocations.Pause();
                                    PauseProp = true;
                                    if (timer != null)
                                        timer.Stop();
                                    if (device.Client != null)
                                        device.Client.Close();
                                    if (m_emulation != null)
                                        m_emulation.Dispose();
                                    Distance = 0;
                                }
                            }
                }
            }
            else
            {
                if (WorkMap != null)
                    if (m_customLocations != null)
                    {
                        m_customLocations.Pause();
                        PauseProp = true;
                        if (timer != null)
                            timer.Stop();
                        if (m_emulation != null)
                            m_emulation.Dispose();
                    }
            }
            stop = false;
        }

        /// <summary>
        /// Raised when the car finishes its animation. It resets the replay counters like the
        /// route-end branch of the tick handler and also closes the device client. Both result
        /// lists stay filled.
        /// </summary>
        private void M_customLocations_endAnimation(object sender, EventArgs e)
        {
            if (WorkMap != null)
                if (m_customLocations != null)
                {
                    if (timer != null)
                        timer.Stop();

                    turnCount = 0;
                    indexPoint = 0;
                    distanses.Clear();
                    PauseProp = true;
                    stop = true;
                    Distance = 0;
                    // Throws if device is null. It is set whenever Start has reached the
                    // animation.
                    if (device.Client.IsOpen)
                        device.Client.Close();

                }
        }


        /// <summary>
        /// Parses raw connector bytes as a MixedDataReport. Only a V5 report goes on to be listed.
        /// </summary>
        private void DataReceived(SwiftConnector sender, ConnectorDataRecievedEventArgs args)
        {
            var message = MixedDataReport.CreateMessage(args.Data) as MixedDataReportV5;

            if (message == null) return;


            OnRepportArrived(message);
        }

        /// <summary>
        /// Full reset: stops the car and timer, clears markers, both result lists, selected points
        /// and counters. Because Distance becomes 0, the next Start clears results and begins from
        /// the route start.
        /// </summary>
        private void Stop()
        {
            if (WorkMap != null)
                if (m_customLocations != null)
                {
                    PauseProp = true;

                    indexPoint = 0;

                    m_customLocations.Stop();
                    Distance = 0;
                    m_customLocations.ClearPointsSend();
                    m_customLocations.ClearPointsReceave(true);
                    WorkMap.InvalidateVisual();

                    distanses.Clear();

                    if (timer != null)
                        timer.Stop();

                    turnCount = 0;

                    ResultSendReceiveData.Clear();
                    ResultSendSendData.Clear();

                    m_customLocations.CleaerSelectPoint();

                    if (m_emulation != null)
                        m_emulation.Dispose();
                }
        }



        /// <summary>
        /// Clones the radial region selected in the tree. It adds a list entry named "New figure",
        /// "New figure 2" and so on, marked visible, and rebuilds the tree. The clone and the entry
        /// must both be appended at the end so their indexes match.
        /// </summary>
        private void Clone(string param)
        {
            int index = countr.First(x => x.Name.Equals(Resources.Radial_Regions)).Cites.FindIndex(x => x.IsSelected2);
            if (index >= 0)
            {
                regionsOnMap.CloneRadial(index);

                countr.First(x => x.Name.Equals(Resources.Radial_Regions)).Cites.Add(new DataCity { NameUser = CreateCorrectNameRoute(Resources.Radial_Regions, "New figure"), Country = Resources.Radial_Regions, EnableofError = true });
                SearchResults = new ListCollectionView(countr);
                WorkMap.InvalidateVisual();
            }
        }

        /// <summary>
        /// Sets a new radius on the selected radial region. The first token is parsed with the
        /// current culture, so "1.5 km" gives 1.5 where the decimal separator is a point. Text that
        /// does not parse, or no selection, changes nothing.
        /// </summary>
        public void ChangeRadius(string param)
        {
            if (!string.IsNullOrEmpty(param))
            {
                string[] params2 = param.Split(' ');
                int index = countr.First(x => x.Name.Equals(Resources.Radial_Regions)).Cites.FindIndex(x => x.IsSelected2);
                double result;
                if (index >= 0 && double.TryParse(params2[0], out result))
                {
                    regionsOnMap.GetFigureRadialRadius(index, result);
                    WorkMap.InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// Renames the first selected entry of the first group where the name differs, along with
        /// its map figure and its matching elConf entry. It returns "" on success, when nothing is
        /// selected and when the name is unchanged. When another entry in the same group already
        /// has the name, it returns the current name so the caller can put the text back.
        /// </summary>
        public string RenameRegion(string name)
        {
            foreach (Counrtes wc in countr)
            {
                DataCity res = wc.Cites.FirstOrDefault(x => x.IsSelected2 == true);
                if (res != null)
                {
                    if (!res.NameUser.Equals(name))
                    {
                        if (!wc.Cites.Any(x => x.NameUser.Equals(name)))
                        {
                            res.NameUser = name;
                            // Found again after the rename. The position in the group is the
                            // figure index on the map.
                            int index = wc.Cites.FindIndex(x => x.NameUser == name);
                            if (index >= 0)
                            {
                                IFigure figure = null;

                                if (WorkMap != null && regionsOnMap != null)
                                {
                                    if (wc.Name == Resources.Regions)
                                    {
                                        figure = regionsOnMap.GetFigurePoints(index);
                                        if (figure != null)
                                        {
                                            // The elConf region is matched by the figure's old
                                            // name, so this lookup must run before figure.Name
                                            // changes.
                                            var region = (SwiftElRegion)elConf?.Regions.FirstOrDefault(x => ((SwiftElRegion)x).NameHiddenForUser.Equals(figure.Name));
                                            if (region != null)
                                                region.NameHiddenForUser = name;
                                            figure.Name = name;

                                        }
                                    }
                                    else if (wc.Name == Resources.Radial_Regions)
                                    {
                                        figure = regionsOnMap.GetFigureRadial(index);
                                        if (figure != null)
                                        {
                                            // The old name is kept because the figure is renamed
                                            // before the elConf lookup.
                                            string nameTemp = figure.Name;
                                            figure.Name = name;
                                            var radial = elConf?.RadialRegions.FirstOrDefault(x => x.NameHiddenForUser.Equals(nameTemp));
                                            if (radial != null)
                                                radial.NameHiddenForUser = name;
                                        }
                                    }
                                }


                            }
                            return "";
                        }
                        else
                        {
                            return res.NameUser;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Null is allowed and keeps the history command disabled. Start reports an error when no
        /// device is set.
        /// </summary>
        public void SelectDevice(SwiftDevice deviceInfo)
        {
            this.device = deviceInfo;
        }

        /// <summary>
        /// "Send" highlights the sent markers. Any other non-empty value highlights the received
        /// ones.
        /// </summary>
        private void GoToTab(string param)
        {
            if (m_customLocations != null)
                if (!string.IsNullOrEmpty(param))
                {
                    m_customLocations.SelectPointsOnMap(param == "Send");
                    WorkMap.InvalidateVisual();
                }
        }

        /// <summary>
        /// Writes each received point to a KML file with the event it carried, or an empty event
        /// list when EventData is 0. The event type is converted between the two enums by its
        /// numeric value.
        /// </summary>
        private void Save()
        {
            var openFileDialog = new SaveFileDialog();
            openFileDialog.Filter = "Configuration files (*.kml|*.KML;";
            // The received points, each with the event it carried.
            if (openFileDialog.ShowDialog() == true)
                WorkKML.SaveToKML(openFileDialog.FileName, ResultSendReceiveData.Select(x => new TimePoint(
                    new GPSData { Latitude = x.Location.Latitude, Longitude = x.Location.Longitude },
                    x.EventData != 0 ? new List<SwiftEvent> { new SwiftEvent((GALVETIX.Swift.Proto.Enums.SwiftEventType)x.EventData) } : new List<SwiftEvent>())).ToList());
        }

        /// <summary>
        /// Resets the ruler only while odometer mode is on. Otherwise it does nothing.
        /// </summary>
        private void Release()
        {
            if (WorkMap.Map.IsOdometerMode)
            {
                WorkMap.Map.Odometer.Reset();
            }
        }

        /// <summary>
        /// Centres on a point of the route at currentIndexRoute. The second string is the point
        /// index; the first is only checked to be non-empty. The map moves only when CheckSetPoint
        /// returns true, but GetPointAnim runs for every defined point.
        /// </summary>
        private void GoToPoint(string[] param)
        {
            if (param.Length == 2)
                if (!string.IsNullOrEmpty(param[0]) && !string.IsNullOrEmpty(param[1]))
                {
                    int id = 0;
                    if (int.TryParse(param[1], out id))
                        if (id >= 0)
                        {
                            GeoPoint point = m_customLocations.GetPoint(id, currentIndexRoute);
                            if (point.IsDefined)
                            {
                                if (m_customLocations.CheckSetPoint(point) == true)
                                {
                                    WorkMap.Map.SetPosition(point);
                                    WorkMap.InvalidateVisual();
                                }

                                m_customLocations.GetPointAnim(id);
                                WorkMap.InvalidateVisual();
                            }
                        }
                }
        }

        /// <summary>
        /// Selects one tree entry by group name and user name and shows it as CurrentName, clearing
        /// every other selection first. The map view is not changed.
        /// </summary>
        public void SelectRegionOmMap(string[] param)
        {
            if (param.Length == 2)
            {
                if (!string.IsNullOrEmpty(param[0]) && !string.IsNullOrEmpty(param[1]))
                {

                    // The outer test passes when either the group or the name exists anywhere. The
                    // group lookup below then decides.
                    if (countr.Any(x => x.Name == param[0]) || countr.Any(x => x.FindUserName(param[1])))
                    {
                        Counrtes re = countr.Where(x => x.Name == param[0]).FirstOrDefault();
                        if (re != null)
                        {
                            int ind;
                            foreach (Counrtes counrtes in countr)
                            {
                                counrtes.UnSelected();
                            }
                            ind = re.Cites.FindIndex(x => x.NameUser == param[1]);
                            if (ind >= 0)
                            {
                                re.Cites[ind].IsSelected2 = true;
                                CurrentName = param[1];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a tree entry that is not already selected. It selects the entry and
        /// zooms the map to its figure. A radial region also fills Radius, and a route becomes the
        /// one marked active.
        /// </summary>
        private void GoToFigure(object param2)
        {
            DataCity param = param2 as DataCity;
            if (param != null)
                if (!string.IsNullOrEmpty(param.Country))
                    if (!param.IsSelected2)
                    {
                        Counrtes re = countr.Where(x => x.Name == param.Country).FirstOrDefault();
                        if (re != null)
                        {
                            int ind;
                            foreach (Counrtes counrtes in countr)
                            {
                                counrtes.UnSelected();
                            }
                            ind = re.Cites.FindIndex(x => x.NameUser == param.NameUser);
                            if (ind >= 0)
                            {
                                re.Cites[ind].IsSelected2 = true;

                                IFigure p = null;
                                if (WorkMap != null)
                                {
                                    // Called before the null check on regionsOnMap, so
                                    // GetRedactorsMap must have run.
                                    regionsOnMap.ClearAllSelectedRegions();
                                    CurrentName = param.NameUser;
                                    if (param.Country == Resources.Regions && regionsOnMap != null)
                                    {
                                        p = regionsOnMap.GetFigurePoints(ind);

                                        if (p != null)
                                            WorkMap.Map.ZoomToGeoRegion(p.GetPoints());
                                    }
                                    else if (param.Country == Resources.Radial_Regions && regionsOnMap != null)
                                    {
                                        p = regionsOnMap.GetFigureRadial(ind);

                                        if (p != null)
                                        {
                                            Radius = p.Radius.ToString("0.000") + " km";
                                            var list = new List<GeoPoint>();
                                            foreach (GeoPoint point in p.GetPoints())
                                            {
                                                list.Add(point);
                                            }

                                            // Adds the first point mirrored through the second, p0
                                            // − (p1 − p0). Example: (10,20) and (10.01,20) add
                                            // (9.99,20), so the zoom box covers both sides of the
                                            // first point. This needs at least two points.
                                            list.Add(new GeoPoint(list[0].Latitude - (list[1].Latitude - list[0].Latitude), list[0].Longitude - (list[1].Longitude - list[0].Longitude)));
                                            WorkMap.Map.ZoomToGeoRegion(list);
                                        }
                                    }
                                    else
                                    {
                                        p = m_customLocations.GetFigurePoints(ind);
                                        if (p != null)
                                        {
                                            // Only one route entry keeps EnableofError set: the
                                            // flag moves from the previous holder to this entry.
                                            DataCity res2 = re.Cites.FirstOrDefault(x => x.EnableofError == true);

                                            if (res2 != null)
                                                res2.EnableofError = false;

                                            re.Cites[ind].EnableofError = true;
                                            CurrentName = param.NameUser;
                                            WorkMap.Map.ZoomToGeoRegion(p.GetPoints());
                                        }
                                    }
                                }
                            }
                        }
                    }
        }

        /// <summary>
        /// Toggles a drawing tool. Choosing the active tool again returns to "None". Only "Ruler"
        /// turns odometer mode on, after resetting it. An unknown name leaves Mode as it is, while
        /// a missing map or empty name sets "None".
        /// </summary>
        private void PrintMap(string param)
        {
            if (WorkMap != null && !string.IsNullOrEmpty(param))
            {
                if (param == "Route")
                {
                    if (Mode == "Route")
                    {
                        Mode = "None";
                        WorkMap.Map.IsOdometerMode = false;
                    }
                    else
                    {
                        Mode = Mode = "Route";
                        WorkMap.Map.IsOdometerMode = false;
                    }
                }
                else if (param == "Ruler")
                {
                    if (Mode == "Ruler")
                    {
                        WorkMap.Map.IsOdometerMode = false;
                        Mode = "None";

                    }
                    else
                    {
                        WorkMap.Map.Odometer.Reset();
                        Mode = "Ruler";
                        WorkMap.Map.IsOdometerMode = true;
                    }
                }
                else if (param == "Print")
                {
                    if (Mode == "Print")
                    {
                        WorkMap.Map.IsOdometerMode = false;
                        Mode = "None";
                    }
                    else
                    {
                        Mode = "Print";
                        WorkMap.Map.IsOdometerMode = false;

                    }
                }
                else if (param == "Radial")
                {
                    if (Mode == "Radial")
                    {
                        WorkMap.Map.IsOdometerMode = false;
                        Mode = "None";
                    }
                    else
                    {
                        Mode = "Radial";
                        WorkMap.Map.IsOdometerMode = false;

                    }
                }
            }
            else
            {
                Mode = Mode = "None";
            }
        }

        /// <summary>
        /// Hands in the route drawer and the region drawer that most commands here use. It must run
        /// before them.
        /// </summary>
        public void GetRedactorsMap(CustomLocations c1, DrawRegions c2)
        {
            this.m_customLocations = c1;
            this.regionsOnMap = c2;
        }

        /// <summary>
        /// The first string names the path to edit on the map.
        /// </summary>
        private void RedactorEvent(string[] param)
        {
            WorkMap.Map.EditPath(param[0]);
        }

        /// <summary>
        /// Toggles the visibility of one figure. Regions hide or show and flip the entry's
        /// EnableofError. Radial regions only hide or show. Routes either drop their selection and
        /// clear EnableofError, or set EnableofError and select the figure on the map.
        /// </summary>
        private void CheckEvent(string[] param)
        {
            if (param.Length == 2 && !string.IsNullOrEmpty(param[0]) && !string.IsNullOrEmpty(param[0]))
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (countr.Any(x => x.Name == param[0])
                    && countr.Any(x => x.FindUserName(param[1])))
                {
                    Counrtes re = countr.Where(x => x.Name == param[0]).FirstOrDefault();
                    // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                    if (re != null)
                        if (re.Cites.Any(x => x.NameUser == param[1]))
                        {
                            DataCity selectCountr = re.Cites.Where(x => x.NameUser == param[1]).First();
                            if (selectCountr != null)
                            {
                                int ind = re.Cites.FindIndex(x => x.NameUser == param[1]);
                                if (param[0].Equals(Resources.Regions))
                                {
                                    regionsOnMap.Unvisible(ind);

                                    // Finds the same entry as selectCountr again, so this simply
                                    // inverts its EnableofError.
                                    countr.Where(x => x.Name == param[0]).FirstOrDefault().Cites.Where(x => x.NameUser == param[1]).FirstOrDefault().
                                        EnableofError = selectCountr.EnableofError ? false : true;
                                    WorkMap.InvalidateVisual();
                                }
                                else if (param[0].Equals(Resources.Radial_Regions))
                                {
                                    regionsOnMap.UnvisibleRadial(ind);
                                    WorkMap.InvalidateVisual();
                                }
                                else
                                {
                                    if (selectCountr.EnableofError)
                                    {
                                        countr.Where(x => x.Name == param[0]).
                                            FirstOrDefault().Cites.Where(x => x.NameUser == param[1]).
                                            FirstOrDefault().EnableofError = false;
                                        m_customLocations.SelectDelete(re.Cites.FindIndex(x => x.NameUser == param[1]));
                                    }
                                    else
                                    {
                                        countr.Where(x => x.Name == param[0]).
                                            First().Cites.Where(x => x.NameUser == param[1]).
                                            FirstOrDefault().EnableofError = true;
                                        if (WorkMap != null)
                                            if (ind >= 0)
                                                this.WorkMap.Map.SelectFigure(param[0], ind);
                                    }
                                }
                            }
                        }
                }
        }

        /// <summary>
        /// Removes one entry: its map figure, its elConf entry for regions, and every list entry
        /// with that user name. Then it rebuilds the tree. The figure is removed first, while its
        /// list index still matches.
        /// </summary>
        private void DeleteEvent(string[] param)
        {
            if (param.Length == 2 && !string.IsNullOrEmpty(param[0]) && !string.IsNullOrEmpty(param[0]))
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (countr.Any(x => x.Name == param[0])
                    && countr.Any(x => x.FindUserName(param[1])))
                {
                    Counrtes re = countr.Where(x => x.Name == param[0]).FirstOrDefault();

                    if (re != null)
                    {

                        int ind = re.Cites.FindIndex(x => x.NameUser == param[1]);
                        if (param[0] == Resources.Regions && this.WorkMap != null && ind >= 0)
                        {
                            // Region figures are cleared through the map control by group name and
                            // index.
                            this.WorkMap.Map.ClearMap(param[0], ind);

                            if (elConf != null)
                            {
                                var ind2 = elConf.Regions.FirstOrDefault(x => ((SwiftElRegion)x).NameHiddenForUser.Equals(param[1]));
                                if (ind2 != null)
                                    elConf.Regions.Remove(ind2);
                            }
                        }
                        else if (param[0] == Resources.Radial_Regions && this.WorkMap != null && ind >= 0)
                        {
                            regionsOnMap.ClearRadial(ind);

                            if (elConf != null)
                            {
                                var ind2 = elConf.RadialRegions.FirstOrDefault(x => x.NameHiddenForUser.Equals(param[1]));
                                if (ind2 != null)
                                    elConf.RadialRegions.Remove(ind2);
                            }
                            WorkMap.InvalidateVisual();
                        }
                        else
                        {
                            if (m_customLocations != null)
                            {
                                if (currentIndexRoute >= 0)
                                {
                                    // Keeps currentIndexRoute on the same route. With the history
                                    // route at 3, deleting route 1 moves it to 2, while deleting
                                    // route 3 sets it to -1.
                                    if (ind < currentIndexRoute)
                                    {
                                        currentIndexRoute--;
                                    }
                                    else if (ind == currentIndexRoute)
                                    {
                                        currentIndexRoute = -1;
                                    }
                                    m_customLocations.Clear(ind);
                                }
                                else
                                {
                                    m_customLocations.Clear(ind);
                                }
                                WorkMap.InvalidateVisual();
                            }
                        }
                        re.Cites.RemoveAll(y => y.NameUser == param[1]);
                        SearchResults = new ListCollectionView(countr);
                    }
                }
        }


        /// <summary>
        /// Empties the named group and clears all of its figures from the map, then rebuilds the
        /// tree.
        /// </summary>
        public void Clear(string param)
        {
            if (countr != null)
            {
                if (!string.IsNullOrEmpty(param))
                    foreach (var y in countr.Where(x => x.Name.Equals(param)))
                    {
                        y.Cites.Clear();
                        regionsOnMap.ClearAll(param);
                        WorkMap.InvalidateVisual();
                        SearchResults = new ListCollectionView(countr);
                    }
            }
        }

        /// <summary>
        /// Empties every group's list only. Figures on the map and SearchResults are left as they
        /// are.
        /// </summary>
        public void Clear()
        {
            if (countr != null)
                foreach (Counrtes cou in countr)
                {
                    cou.Cites.Clear();
                }
        }

        /// <summary>
        /// Adds each name not yet listed under Regions, marked visible. The tree is not rebuilt
        /// here.
        /// </summary>
        public void AddRegions(IEnumerable<string> names)
        {
            if (names != null)
                foreach (string name in names)
                {
                    if (!countr.Where(x => x.Name == Resources.Regions)
                        .FirstOrDefault(x => x.IsExpanded = true)
                        .Cites.Any(x => x.NameUser == name))
                    {
                        countr.Where(x => x.Name == Resources.Regions)
                        .FirstOrDefault(x => x.IsExpanded = true)
                        .Cites.Add(new DataCity { NameUser = name, Country = Resources.Regions, EnableofError = true });

                    }
                }
        }

        /// <summary>
        /// Single-name form of AddRegions. An empty or already listed name is ignored.
        /// </summary>
        public void AddRegion(string name)
        {
            if (!string.IsNullOrEmpty(name))
                if (!countr.Where(x => x.Name == Resources.Regions)
                    .FirstOrDefault(x => x.IsExpanded = true)
                    .Cites.Any(x => x.NameUser == name))
                {
                    countr.Where(x => x.Name == Resources.Regions)
                    .FirstOrDefault(x => x.IsExpanded = true)
                    .Cites.Add(new DataCity { NameUser = name, Country = Resources.Regions, EnableofError = true });
                }
        }

        /// <summary>
        /// Adds each name not yet listed under radial regions, marked visible, and expands that
        /// group.
        /// </summary>
        public void AddRegionsRadial(IEnumerable<string> names)
        {
            if (names != null)
                foreach (string name in names)
                {
                    if (!countr.First(x => x.Name == Resources.Radial_Regions).Cites.Any(x => x.NameUser == name))
                    {
                        var counrtes = countr.First(x => x.Name == Resources.Radial_Regions);
                        counrtes.IsExpanded = true;
                        counrtes.Cites.Add(new DataCity { NameUser = name, Country = Resources.Radial_Regions, EnableofError = true });
                    }
                }
        }

        /// <summary>
        /// Single-name form of AddRegionsRadial.
        /// </summary>
        public void AddRegionRadial(string name)
        {
            if (!string.IsNullOrEmpty(name))
                if (!countr.First(x => x.Name == Resources.Radial_Regions).Cites.Any(x => x.NameUser == name))
                {
                    var counrtes = countr.First(x => x.Name == Resources.Radial_Regions);
                    counrtes.IsExpanded = true;
                    counrtes.Cites.Add(new DataCity { NameUser = name, Country = Resources.Radial_Regions, EnableofError = true });
                }
        }

        /// <summary>
        /// Files a newly drawn figure under the group chosen by Mode and always ends with Mode
        /// "None", so each drawing ends the tool. Routes get unique names ("NewHistory",
        /// "NewHistory(2)", "NewHistory(3)") and start with EnableofError false. Duplicate names in
        /// the other groups are ignored.
        /// </summary>
        public void AddRoute(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (Mode == "Route")
                {
                    if (!countr.FirstOrDefault(x => x.Name == Resources.Routes)
                    .Cites.Any(x => x.NameUser == name))
                    {
                        countr.Where(x => x.Name == Resources.Routes)
                        .FirstOrDefault(x => x.IsExpanded = true)
                        .Cites.Add(new DataCity { NameUser = name, Country = Resources.Routes, EnableofError = false });
                        SearchResults = new ListCollectionView(countr);
                    }
                    else
                    {
                        int newId2 = 2;
                        string newNames = name;
                        while (countr.FirstOrDefault(x => x.Name == Resources.Routes).Cites.Any(x => x.NameUser == newNames))
                        {
                            newNames = name + "(" + newId2 + ")";
                            newId2++;
                        }
                        countr.Where(x => x.Name == Resources.Routes)
                        .FirstOrDefault(x => x.IsExpanded = true)
                        .Cites.Add(new DataCity { NameUser = newNames, EnableofError = false, Country = Resources.Routes });
                        SearchResults = new ListCollectionView(countr);
                    }
                }
                else if (Mode == "Print")
                {

                    if (!countr.FirstOrDefault(x => x.Name == Resources.Regions)
                   .Cites.Any(x => x.NameUser == name))
                    {

                        countr.Where(x => x.Name == Resources.Regions)
                            .FirstOrDefault(x => x.IsExpanded = true)
                            .Cites.Add(new DataCity { NameUser = name, Country = Resources.Regions, EnableofError = true });
                        SearchResults = new ListCollectionView(countr);
                    }
                }
                else if (Mode == "Radial")
                {

                    if (!countr.FirstOrDefault(x => x.Name == Resources.Radial_Regions)
                   .Cites.Any(x => x.NameUser == name))
                    {

                        countr.Where(x => x.Name == Resources.Radial_Regions)
                            .FirstOrDefault(x => x.IsExpanded = true)
                            .Cites.Add(new DataCity { NameUser = name, Country = Resources.Radial_Regions, EnableofError = true });
                        SearchResults = new ListCollectionView(countr);
                    }

                }
            }
            Mode = "None";
        }

        /// <summary>
        /// Returns param if the group has no entry with that name, otherwise the first free name
        /// among "param 2", "param 3" and so on.
        /// </summary>
        public string CreateCorrectNameRoute(string country, string param)
        {
            string res = param;

            int count = 2;
            while (!CheckNameRoute(country, res))
            {
                res = param + " " + count.ToString();
                count++;
            }
            return res;
        }

        /// <summary>
        /// Same naming as the overload above, but the group is chosen by Mode through
        /// CheckNameRoute.
        /// </summary>
        public string CreateCorrectNameRoute(string param)
        {
            string res = param;
            int count = 2;
            while (!CheckNameRoute(res))
            {
                res = param + " " + count.ToString();
                count++;
            }
            return res;
        }

        /// <summary>
        /// True only when the group exists and none of its entries uses the name. An empty name or
        /// group gives false.
        /// </summary>
        public bool CheckNameRoute(string country, string name)
        {
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(country))
            {
                string check = country;
                var res = countr.FirstOrDefault(x => x.Name.Equals(check));
                if (res != null)
                    if (res.Cites != null)
                    {
                        if (!res.Cites.Any(x => x.NameUser == name))
                        {
                            return true;
                        }
                        else return false;
                    }

                return false;
            }
            return false;
        }

        /// <summary>
        /// Maps Mode to a group: "Print" to Regions, "Route" to Routes, "Radial" to radial regions.
        /// For any other mode no group matches, so the result is false.
        /// </summary>
        public bool CheckNameRoute(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string check = "";
                if (Mode == "Print")
                {
                    check = Resources.Regions;
                }
                else if (Mode == "Route")
                {
                    check = Resources.Routes;
                }
                else if (Mode == "Radial")
                {
                    check = Resources.Radial_Regions;
                }
                var res = countr.FirstOrDefault(x => x.Name.Equals(check));
                if (res != null)
                    if (res.Cites != null)
                    {
                        if (!res.Cites.Any(x => x.NameUser == name))
                        {
                            return true;
                        }
                        else return false;
                    }

                return false;
            }
            return false;
        }

        /// <summary>
        /// With names, adds each missing one under Routes and rebuilds the tree. With null, adds
        /// one entry named by the current count, so two routes give "NewRoute 2".
        /// </summary>
        public void AddRoutes(IEnumerable<string> names)
        {
            if (names != null)
            {
                foreach (string name in names)
                {
                    if (!countr.Where(x => x.Name == Resources.Routes)
                    .FirstOrDefault(x => x.IsExpanded = true)
                    .Cites.Any(x => x.Name == name))
                    {
                        countr.Where(x => x.Name == Resources.Routes)
                            .FirstOrDefault(x => x.IsExpanded = true)
                            .Cites.Add(new DataCity { NameUser = name, Country = Resources.Routes });

                    }
                }
                SearchResults = new ListCollectionView(countr);
            }
            else
            {

                List<DataCity> cites = countr.Where(x => x.Name == Resources.Routes)
                    .FirstOrDefault(x => x.IsExpanded = true)
                    .Cites;
                if (!cites.Any(x => x.Name == "NewRoute " + cites.Count))
                {
                    cites.Add(new DataCity { NameUser = "NewRoute " + (cites.Count), Country = Resources.Routes });
                    SearchResults = new ListCollectionView(countr);
                }
            }
        }

        /// <summary>
        /// Stops the timer and drops it only while it is running. A stopped timer is kept.
        /// </summary>
        public void UnLoaded()
        {
            if (timer != null)
            {
                if (timer.IsEnabled)
                {
                    timer.Stop();
                    timer = null;
                }
            }
        }

        /// <summary>
        /// Supplies the configuration whose region lists follow renames and deletes.
        /// </summary>
        public void SetELConf(SwiftElConfiguration _elConf)
        {
            this.elConf = _elConf;
        }

        #endregion

        #region func
        /// <summary>
        /// Zooming during a replay pauses the car and timer and clears received markers, so the
        /// next Start resumes from the car's new screen position. It does nothing after the replay
        /// has ended.
        /// </summary>
        private void WorkMap_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!this.stop)
            {
                m_customLocations.Pause();
                StartMouseMovepoint1 = this.WorkMap.Map.PointToGeo(this.m_customLocations.Left, this.m_customLocations.Top);
                PauseProp = true;
                if (timer != null)
                    timer.Stop();
                m_customLocations.ClearPointsReceave(false);
                WorkMap.InvalidateVisual();
                stop = false;
                StartMouseMovepoint1.IsDefined = false;
            }
        }

     
        /// <summary>
        /// Records the press position and the car's coordinates before a possible drag moves the
        /// map.
        /// </summary>
        private void WorkMap_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Handled != true)
            {
                pointStrart = e.GetPosition(WorkMap);
                StartMouseMovepoint1 = this.WorkMap.Map.PointToGeo(this.m_customLocations.Left, this.m_customLocations.Top);
            }
        }

       

        /// <summary>
        /// After a press on the map, puts the car back on the screen point of its stored
        /// coordinates, then calls Start. Because Start toggles, this resumes a paused replay and
        /// pauses a running one.
        /// </summary>
        private void WorkMap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.Handled != true)
                if (!this.stop)
                {
                    var tilePoint = this.WorkMap.Map.GeoToPoint(StartMouseMovepoint1.Latitude, StartMouseMovepoint1.Longitude);
                    this.m_customLocations.Left = tilePoint.X;
                    this.m_customLocations.Top = tilePoint.Y;
                    this.Start();
                }
        }

        /// <summary>
        /// Dragging with the left button held pauses the replay. A press without movement does not,
        /// because the position still equals the press point.
        /// </summary>
        private void WorkMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!this.stop)
                {
                    Point pointCur = e.GetPosition(WorkMap);
                    if (!pointStrart.Equals(pointCur))
                    {
                        m_customLocations.Pause();
                        PauseProp = true;
                        if (timer != null)
                            timer.Stop();
                        m_customLocations.ClearPointsReceave(false);
                        WorkMap.InvalidateVisual();
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the last step of a region being drawn, only while the "Print" tool is active.
        /// </summary>
        public void CancelLastAction()
        {
            if (Mode.Equals("Print"))
                regionsOnMap?.Cancel();
        }
        #endregion

    }
}
