/*
 * Builds and loads the event-logic configuration of the base mode. AddGPS, AddRegionsToConfig and
 * AddRadialRegionsToConfig fill the GPS profiles and the regions of MyConfig, while
 * OpenFileElConfiguration2 loads a Root into them: it merges regions by name and replaces rules,
 * GPS profiles, queries and CAN log items, changing collections through the application
 * dispatcher. FormSwiftElConfiguration checks for active rules and calls CreateRules, which
 * gathers regions, rules, GPS profiles, queries, data port and CAN log into a Root and pairs it
 * with MyConfig in a ContainerEventLogic. BuildElConfiguration turns that container into a
 * SwiftElConfiguration, and RawDataInvoke rewires a configuration's received-data handlers to
 * forward serial and radio data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using RegionCondition = GALVETIX.Swift.EL.Objects.Decorator.RegionCondition;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Settings;
using GALVETIX.Swift.MessageBox;
using GALVETIX.Swift.CPS.Commands;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors.Devices;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.CPS.UIModels;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public partial class ElBaseModeViewModel : BusinessEntityBase
    {
        /// <summary>
        /// Replaces the contents of Gps with the given profiles and returns Gps itself. A null or
        /// empty input leaves a single profile named Default, flagged Default, with fixed transport
        /// parameters and report settings, so Gps is never empty after this call.
        /// </summary>
        public IEnumerable<ItemGPS> AddGPS(IEnumerable<ItemGPS> regions)
        {
            Gps.Clear();
            if (regions != null && regions.Count() > 0)
            {
                foreach (ItemGPS itemGPS in regions)
                {
                    Gps.Add(itemGPS);
                }
                  
            }
            else
            {
                var defGps = new ItemGPS();
                // These fixed values are what later reaches RootConfig.Gsm in CreateRules whenever
                // no profile was supplied, so changing them changes that output.
                defGps.TransportParams = new SwiftElFuncSetTransportParams { CAI = 13, RadioID = 64250, Port = 4104 };
                defGps.Name = "Default";
                defGps.Default = true;
                defGps.ReportParams = new SwiftElSetReportParams()
                {
                    ReportSetting = new ReportSettings() 
                { 
                    RetransmitCount = 3, 
                    RetransmitDelay=15,
                    TriggerFeature=TriggerFeature.PositionChange|TriggerFeature.TriggerPosition,
                    MinDeltaPosForSave=50,
                    PositionElements= PositionElements.GpsElement_2D,
                    MinDeltaPosForAddReport=250,
                    MinDirectionDeltaForAddReport=20,
                    IntervalForAdding=6000,
                    ReportPeriod=120,
                    MinDeltaPosForTransferReport=1000

                }
                };
                Gps.Add(defGps);
            }
            return Gps;
        }

        /// <summary>
        /// Adding Regions to Config, regions whose name already exists are skipped
        /// </summary>
        public IEnumerable<SwiftElRegion> AddRegionsToConfig(IEnumerable<SwiftElRegion> regions)
        {
            if (MyConfig != null && MyConfig.Regions != null)
            {
                foreach (SwiftElRegion region in regions)
                {
                    // Name is the key: a region is added only if no region with that name is
                    // present, so an existing region wins over an incoming one. Of two same-named
                    // incoming regions the first is kept, because the check also sees regions
                    // added earlier in this loop.
                    if (!MyConfig.Regions.Any(x => x.Name == region.Name))
                    {
                        MyConfig.Regions.Add(region);

                    }
                }
                // Returns the whole region list of MyConfig, not only what was added; null comes
                // back when MyConfig or its Regions list is null, and then nothing is added.
                return MyConfig.Regions.Select(x => (SwiftElRegion)x);
            }
            return null;
        }
        /// <summary>
        /// Same name-keyed merge as AddRegionsToConfig, for radial regions: existing names are
        /// kept, new names appended, and the full RadialRegions list is returned; null only when
        /// MyConfig is null.
        /// </summary>
        public IEnumerable<SwiftElRadialRegion> AddRadialRegionsToConfig(IEnumerable<SwiftElRadialRegion> regions)
        {
            if (MyConfig != null)
            {

                foreach (SwiftElRadialRegion region in regions)
                {
                    if (!MyConfig.RadialRegions.Any(x => x.Name == region.Name))
                    {
                        MyConfig.RadialRegions.Add(region);

                    }
                }
                return MyConfig.RadialRegions.Select(x => x);
            }
            return null;
        }

        /// <summary>
        /// Loads a parsed Root into this view model. Unlike the Add methods, a loaded region
        /// replaces an existing one with the same name, and every other collection is replaced only
        /// when the Root carries items for it, so an empty section keeps what is already there.
        /// </summary>
        internal void OpenFileElConfiguration2(Root root)
        {
            if (root != null)
            {
                // mainViewModel is created on demand so the loaded rules have a collection to go
                // into.
                if (mainViewModel == null)
                {
                    mainViewModel = new MainViewModel2();
                }

                if (Rules == null)
                    Rules = new List<Rule>();
                if (root.RadialRegions.Any())
                {
                    foreach (var item in root.RadialRegions)
                    {
                        var nameRegion = item.Name;
                        // Removing before adding lets the loaded version win, and the replaced
                        // region moves to the end: with A, B, C and a loaded B, the list becomes
                        // A, C, B.
                        if (MyConfig.RadialRegions.Any(x => x.Name == nameRegion))
                            MyConfig.RadialRegions.Remove(MyConfig.RadialRegions.First(x => x.Name == nameRegion));


                        MyConfig.RadialRegions.Add(item);
                    }
                }
                if (root.Regions.Any())
                {

                    foreach (var item in root.Regions)
                    {
                        var nameRegion = item.Name;
                        if (MyConfig.Regions.Any(x => x.Name == nameRegion))
                            MyConfig.Regions.Remove(MyConfig.Regions.First(x => x.Name == nameRegion));

                        MyConfig.Regions.Add(item);
                    }
                }


                if (root.RuleCollection.Any())
                {
                    
                    // Dispatcher.Invoke runs each delegate synchronously on the application's UI
                    // thread, so these collections are changed on that thread and each step starts
                    // only after the previous one has finished.
                    Application.Current.Dispatcher.Invoke(() => {
                        mainViewModel.Rules.Clear();
                    });

                    // Each rule is added in its own Invoke call, keeping the order of the Root's
                    // RuleCollection.
                    foreach (var item in root.RuleCollection)
                    {
                        Application.Current.Dispatcher.Invoke(() => {
                            mainViewModel.Rules.Add(item);
                        });
                        
                    }
                }
                Application.Current.Dispatcher.Invoke(() => {
                    if (root.Gsm.Any())
                    {
                        Gps.Clear();
                        foreach (var item in root.Gsm)
                        {
                            Gps.Add(item);
                        }
                    }
                });
               

                // load query
                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (root.Query != null && root.Query.Any())
                    {
                        QueryModels.Clear();
                        foreach (QueryModel item in root.Query)
                        {
                            QueryModels.Add(item);
                        }
                    }
                });

                Application.Current.Dispatcher.Invoke(() =>
                {
                    if (root.CanLogModels != null && root.CanLogModels.Any())
                    {
                        ItemsCanLog.Clear();
                        foreach (ICanLogResult item in root.CanLogModels)
                        {
                            ItemsCanLog.Add(item);
                        }
                    }
                });

                // Called every time, even when other sections were empty, with whatever DataPort
                // name the Root holds.
                WriteCanLog(root.DataPort);
            }
            
        }

        /// <summary>
        /// Gathers the current state into a new Root and returns it with MyConfig in a container.
        /// Every region is first flagged unused, then flagged used again if an active rule names it
        /// in a region event or a region condition. For example, with regions A, B and C, an active
        /// rule whose event covers A and whose condition covers B leaves A and B used and C unused.
        /// </summary>
        private ContainerEventLogic CreateRules(ObservableCollection<Rule> ActiveRules)
        {
            Root RootConfig = new Root();

            if(MyConfig.Regions != null && MyConfig.Regions.Any())
            {
               
                foreach(SwiftElRegion r in MyConfig.Regions)
                {
                    r.SetUse(false);
                    // The lookups below match RootConfig entries against regions found in
                    // MyConfig.Regions, which works because the entries added here are the ones
                    // taken from MyConfig.
                    RootConfig.Regions.Add(r);
                }
            }
            //Now adding them to the config
            if (MyConfig.RadialRegions != null)
            {
                if (MyConfig.RadialRegions.Any())
                {
                   
                    foreach (SwiftElRadialRegion r in MyConfig.RadialRegions)
                    {
                        RootConfig.RadialRegions.Add(r);
                    }
                }

                
            }

            if (ActiveRules.Any()) {
                
                if(ActiveRules.Any(x=>x.Active))
                {
                    

                    // Only active rules that use regions are scanned; names are matched exactly
                    // with Equals, and a name with no matching region is skipped.
                    foreach (Rule _rule in ActiveRules
                        .Where(x => x.Active && (x.Events is DecoratorRegionEvent || x.ConditionList
                                                     .Any(u => u is RegionCondition))))
                    {
                        var re = _rule.Events as DecoratorRegionEvent;
                        if(re!=null)
                        foreach(var reg in re.Regions)
                        {
                            var elRegion = (SwiftElRegion)MyConfig.Regions.FirstOrDefault(x => x.Name.Equals(reg));
                            if(elRegion != null)
                                RootConfig.Regions.First(x => x == elRegion).SetUse(true);
                        }

                        if (_rule.ConditionList.Count>0)
                        {
                            if (_rule.ConditionList.Any(x => x is RegionCondition))
                            {
                                foreach (var element in _rule.ConditionList.Where(x => (x is RegionCondition)))
                                {
                                    foreach (var reg in ((RegionCondition) element).Regions)
                                    {
                                        var elRegion = (SwiftElRegion)MyConfig.Regions.FirstOrDefault(x => x.Name.Equals(reg));
                                        if (elRegion != null)
                                            RootConfig.Regions.First(x => x == elRegion).SetUse(true);
                                    }
                                }
                            }
                        }
                       
                    }

                }
                //Now adding them to the config
                foreach (var rule in ActiveRules)
                {
                    // Every rule in the list is added, active or not; BuildElConfiguration later
                    // picks out the active ones.
                    RootConfig.RuleCollection.Add(rule); 
                }

            }

            RootConfig.Beacon = beacon;
            RootConfig.Gsm = Gps;
            RootConfig.Query = QueryModels;
            // The stored data port is the name of the first data port model flagged Default.
            RootConfig.DataPort = DataPortModels.Where(x => x.Default).FirstOrDefault().Name;
            
            if (ItemsCanLog != null && ItemsCanLog.Any())
            {
                // CanLogModels is set only when there are CAN log items, so an empty list leaves
                // the Root's own value in place.
                RootConfig.CanLogModels = ItemsCanLog;
            }

            var container = new ContainerEventLogic();
            // The container holds MyConfig and the built Root together for BuildElConfiguration.
            container.SetConfig(MyConfig, RootConfig);

            return container;
            
        }
       
        /// <summary>
        /// Returns null when there is no rules collection or the user declines. When no rule is
        /// active the user is asked whether to go on; Yes forms the configuration anyway, and then
        /// every region stays flagged unused.
        /// </summary>
        internal ContainerEventLogic FormSwiftElConfiguration()
        {
            if (mainViewModel != null && mainViewModel.Rules != null)
            {
                ObservableCollection<Rule> rules = mainViewModel.Rules;

                if (rules != null)
                {
                    if (!rules.Any(x => x.Active))
                    {
                        if (GALVETIX.Swift.MessageBox.MessageBox.Show(Resources.Error_AnyActiveRules, SwiftMessageBoxType.Question,
                                Resources.Attention, SwiftMessageBoxButtons.YesAndNo,
                                Application.Current.MainWindow) == SwiftMessageBoxResult.Yes)
                        {
                            return CreateRules(rules);
                        }

                        return null;
                    }
                    return CreateRules(rules);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// The event logic the base mode stands for, from what FormSwiftElConfiguration formed: a
        /// copy of the configuration and its regions, started with the default report profile,
        /// with every active rule and the data port's logic built into it. Null when nothing was
        /// formed, or a rule or the CAN log does not build.
        /// </summary>
        public SwiftElConfiguration BuildElConfiguration(ContainerEventLogic container)
        {
            if (container == null)
                return null;
            // Cloning first keeps the changes below out of the container's LogicConfig.
            var cfg = container.LogicConfig.Clone();
            // Start handlers already in the copy are dropped so the one from GetSwiftElHandler is
            // the only one.
            cfg.SwiftStartHandlers.Clear();
            cfg.SwiftStartHandlers.Add(GetSwiftElHandler());
            foreach (var rule in container.RuleConfig.RuleCollection.Where(x => x.Active))
            {
                // Each active rule writes its part into cfg; if any rule fails to create its
                // config the whole build returns null, even when earlier rules have already
                // written into cfg.
                rule.SetConfiguration(cfg);
                if (rule.CreateConfig() == null)
                    return null;
            }
            // CreateGPSSetting works on cfg, and a false result discards it.
            return CreateGPSSetting(cfg) ? cfg : null;
        }

        /// <summary>
        /// Rewires the configuration so received data is forwarded: data from the serial port goes
        /// to a send-serial-data function and data from radio to a send-TX-buffer-to-radio-server
        /// function. The received-data handlers are cleared first, so calling again does not stack
        /// them, but each call appends another print-text function to the first start handler.
        /// </summary>
        public void RawDataInvoke(SwiftElConfiguration MyConfig2)
        {

            MyConfig2.SwiftReceivedDataHandlers.Clear();
            // The text is added only when the first start handler is a SwiftElHandler; with no
            // start handlers nothing is added.
            var start = MyConfig2.SwiftStartHandlers.FirstOrDefault() as SwiftElHandler;
            if (start != null)
            {
                // Shows the fixed text in display region 5 with a timed display of 10.
                start.SwiftFuns.Add(
                    new SwiftElFuncPrintText
                    {
                        DisplayRegion = TDisplayTextRegion.Region5,
                        TimedDisplay = 10,
                        Text = "RalreNex RawData"
                    });
            }
            SwiftElContainer[] handlers = {
               new SwiftElHandler
               {
                   SwiftConditions =
                   {
                       new SwiftElConditionLogicalDataSource
                       {
                           Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                           Source = DataTransport.SerialPort
                       }
                   },
                   SwiftFuns =
                   {
                       new SwiftElFuncSendSerialData()

                   }
               },
               new SwiftElHandler
               {
                   SwiftConditions =
                   {
                       new SwiftElConditionLogicalDataSource
                       {
                           Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                           Source = DataTransport.Radio
                       }
                   },
                   SwiftFuns =
                   {
                       new SwiftElFuncSendTxBufToRadioServer()
                   }
               }
            };
            // Serial is added before radio; each handler tests the data source for equality with
            // one transport, so a piece of received data matches at most one of them.
            MyConfig2.SwiftReceivedDataHandlers.Add(handlers[0]);
            MyConfig2.SwiftReceivedDataHandlers.Add(handlers[1]);


        }
    }

}
