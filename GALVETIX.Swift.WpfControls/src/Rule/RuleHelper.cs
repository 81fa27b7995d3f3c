using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Functions;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Modules.Telemetry;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Modules.UserEvents;
using GALVETIX.Swift.EL.Modules.UserModule;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Properties;
using GALVETIX.Swift.WpfControls.Rule.Actions;
using GALVETIX.Swift.WpfControls.Rule.Conditions;
using GALVETIX.Swift.WpfControls.Rule.RuleCustomControls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using SwiftElFuncSetOutputPin = GALVETIX.Swift.EL.Functions.FuncWControlAndValue.SwiftElFuncSetOutputPin;

namespace GALVETIX.Swift.WpfControls.Rule
{
    /// <summary>
    /// Rule helper for editor
    /// </summary>
    public static class RuleHelper
    {
        /// <summary>
        /// Show dialog
        /// </summary>
        /// <param name="dlg"></param>
        /// <param name="parentControl"></param>
        /// <param name="title"></param>
        public static void ShowWindowDialog(Control dlg, object parentControl, string title)
        {
            // Any minimum width below 222 is raised to 222 before showing, so a dialog whose
            // content asks for less still opens at least that wide; e.g. MinWidth 150 becomes 222,
            // while 300 is left alone. The control is changed in place, so the raised value stays
            // if the same control is shown again.
            if (dlg.MinWidth < 222)
            {
                dlg.MinWidth = 222;
            }
            // The parent goes through an as-cast, so a parentControl that is not a
            // DependencyObject, or is null, arrives as null instead of throwing here.
            dlg.ShowDialog(parentControl as DependencyObject, title);
        }

        /// <summary>
        /// Show dialog with resizing
        /// </summary>
        /// <param name="dlg"></param>
        /// <param name="parentControl"></param>
        /// <param name="title"></param>
        public static void ShowWindowDialogWithResize(Control dlg, object parentControl, string title)
        {
            // Same 222 floor as ShowWindowDialog; the two methods differ only in the extra
            // arguments handed to ShowDialog below.
            if (dlg.MinWidth < 222)
            {
                dlg.MinWidth = 222;
            }
            // Passes four explicit flags, true, false, false, true, that the plain
            // ShowWindowDialog call does not pass; keep their order in step with the ShowDialog
            // extension's parameters.
            dlg.ShowDialog(parentControl as DependencyObject, title, true, false, false, true);
        }

        /// <summary>
        /// Get custom rule editor RuleCustomControl
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static Control CreateCustomRuleEditorControl(SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            // Stays null when the rule matches none of the type tests below, so callers must
            // handle a null control for module kinds without a custom editor.
            Control ctrl = null;

            // Tests run top to bottom and the first true `is` test wins; since `is` also accepts
            // derived types, a subtype placed after its base type in this chain would get the base
            // type's control. Some constructors take the configuration as well as the module,
            // others only the cast module.
            if (rule is SwiftElCrashdetectModule)
            {
                ctrl = new CrashDetectControl(elConfig, rule);
            }
            else if (rule is SwiftElNomovementModule)
            {
                ctrl = new NoMovementControl(elConfig, rule);
            }
            else if (rule is SwiftElRegionControlModule)
            {
                ctrl = new RegionBorderCrossedControl(elConfig, rule);
            }
            else if (rule is SwiftElMandownModule)
            {
                ctrl = new ManDownRuleControl(elConfig, (SwiftElMandownModule)rule);
            }
            else if (rule is SwiftElRolloverdetectModule)
            {
                ctrl = new RolloverRuleControl(elConfig, (SwiftElRolloverdetectModule)rule);
            }
            else if (rule is SwiftElSpeedLimitModule)
            {
                ctrl = new SpeedLimitControl((SwiftElSpeedLimitModule)rule);
            }
            else if (rule is SwiftElLoneworkerModule)
            {
                ctrl = new LoneWorkerControl(elConfig, (SwiftElLoneworkerModule)rule);
            }
            else if (rule is SwiftElWiFiStatusModule)
            {
                ctrl = new WiFiStatusControl((SwiftElWiFiStatusModule)rule);
            }
            else if (rule is SwiftElButtonSatusModule)
            {
                ctrl = new ButtonStatusControl((SwiftElButtonSatusModule)rule);
            }
            else if (rule is SwiftElStartOfDeviceEventModule)
            {
                ctrl = new StartOfDeviceControl(elConfig, (SwiftElStartOfDeviceEventModule)rule);
            }
            else if (rule is SwiftElUserEventModule)
            {
                ctrl = new UserEventModuleControl((SwiftElUserEventModule)rule);
            }
            else if (rule is SwiftElBconEventModule)
            {
                ctrl = new AppleBeaconEventControl(elConfig, (SwiftElBconEventModule)rule);
            }
            else if (rule is SwiftElTiedBeaconModule)
            {
                ctrl = new TiedBeaconEventControl((SwiftElTiedBeaconModule)rule);
            }
            else if (rule is SwiftElTelemetryEventModule)
            {
                ctrl = new TelemetryEventModuleControl((SwiftElTelemetryEventModule)rule);
            }
            else if (rule is SwiftElChannelSatusModule)
            {
                ctrl = new ChannelSatusModuleControlol((SwiftElChannelSatusModule)rule);
            }
            else if (rule is SwiftElCallStatusModule)
            {
                ctrl = new CallStatusModuleControl(elConfig, (SwiftElCallStatusModule)rule);
            }
            else if (rule is SwiftElDistanceMonitorModule)
            {
                ctrl = new DistanceMonitorControl(elConfig, (SwiftElDistanceMonitorModule)rule);
            }
            else if (rule is SwiftElSafeDrivingModule)
            {
                ctrl = new SwiftElSafeDrivingModuleControl(elConfig, (SwiftElSafeDrivingModule)rule);
            }

            // Each call builds a new control instance; nothing is cached between calls.
            return ctrl;
        }

        /// <summary>
        /// Show editor for function object.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="parentControl"></param>
        /// <param name="elConfig"></param>
        /// <returns>For not supported object will be returned false.</returns>
        public static bool ShowFunctionEditor(
            SwiftElFunction function,
            object parentControl,
            SwiftElConfiguration elConfig)
        {
            // A fresh control is created only to reach its IFunctionEditor implementation; the
            // as-cast turns both an unsupported function (null control) and a control without that
            // interface into null, and both give false.
            var editor = GetFunctionEditControl(function, elConfig) as IFunctionEditor;
            if (editor == null)
            {
                return false;
            }

            // The result is whatever the editor's own ShowFunctionEditor returns, with the same
            // function, parent and configuration passed through.
            return editor.ShowFunctionEditor(function, parentControl, elConfig);
        }

        /// <summary>
        /// Get edit control for function object.
        /// </summary>
        /// <param name="function"></param>
        /// <param name="configuration"></param>
        /// <returns>For not supported object will be returned null.</returns>
        public static Control GetFunctionEditControl(SwiftElFunction function, SwiftElConfiguration configuration)
        {
            // start trace event
            if (function is SwiftElFuncIncreaseReportPriority)
            {
                // The first matching type in this chain decides the control, and every branch
                // returns a new instance.
                return new TraceEventEditorControl();
            }
            else if (function is SwiftElFunPlayTone)
            {
                return new PlayToneEditorControl();
            }
            else if (function is SwiftElFuncPrintText)
            {
                return new DisplayTextEditorControl();
            }
            else if (function is SwiftElFuncSetChannel)
            {
                return new SetRadioChannelControl();
            }
            else if (function is SwiftElFuncSendTms)
            {
                return new SendTextMessageEditorControl();
            }
            else if (function is SwiftElFunSetTransportParams)
            {
                // Only this branch passes the configuration and the cast function to the
                // constructor; every other control here is created empty and is given the function
                // only through the IFunctionEditor call in ShowFunctionEditor.
                return new SetTransportParamsControl(configuration, (function as SwiftElFunSetTransportParams));
            }
            else if (function is SwiftElFuncVoiceAnnouncement)
            {
                return new VoiceAnnouncementControl();
            }
            else if (function is SwiftElFunSendModuleEvent)
            {
                return new SendAlarmRalnenexEditorControl();
            }
            else if (function is SwiftElFuncSendUserEvent)
            {
                return new SendCommandControl();
            }
            else if (function is SwiftElFuncSetTransmitPowerLevel)
            {
                return new SetTransmitPowerLevelControl();
            }
            else if (function is SwiftElFuncSetBrightness)
            {
                return new SetBrightnessEditorControl();
            }
            else if (function is SwiftElFuncEmergencyControl)
            {
                return new ActivateEmergencyControl();
            }
            else if (function is SwiftElFuncSetOutputPin)
            {
                // SwiftElFuncSetOutputPin resolves through the using alias at the top of the file,
                // which pins the name to the FuncWControlAndValue type whatever other namespaces
                // are imported.
                return new SetOutputPinControl();
            }
            else if (function is SwiftElExtFuncLockPui)
            {
                return new LockPuiEditorControl();
            }
            else if (function is SwiftElFuncUserGlobalFlagsBitControl)
            {
                return new UserFlagFunctionControl();
            }
            else if (function is SwiftElExtFuncDeallocate)
            {
                return new DeallocateRadioControl();
            }
            else if (function is SwiftElFunExecuteUserModule)
            {
                // Starting and stopping a scenario share one editor control type; the next branch
                // maps the stop function to the same control.
                return new StartStopScenarioControl();
            }
            // cancel action
            else if (function is SwiftElFunStopEventModuleAction)
            {
                return new StartStopScenarioControl();
            }
            else if (function is SwiftElFunWrprPressButton)
            {
                return new SendPuiFunctionControl();
            }
            else if (function is SwiftElFuncSetVolume)
            {
                return new ChangeVolumeFunctionControl();
            }
            else if (function is SwiftElFuncIncrementChannel)
            {
                // Increment and decrement both open ChangeRadioChannelFunctionControl, so that one
                // control receives either function type through ShowFunctionEditor.
                return new ChangeRadioChannelFunctionControl();
            }
            else if (function is SwiftElFuncDecrementChannel)
            {
                return new ChangeRadioChannelFunctionControl();
            }
            else if (function is SwiftElFuncSendDtmf)
            {
                return new SendDtmfControl();
            }
            else if (function is SwiftElFunSaveModuleEvent)
            {
                return new SaveEventControl();
            }
            // Reached only when no test matched; ShowFunctionEditor turns this null into false.
            return null;
        }

        /// <summary>
        /// Get condition text
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="rule"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static string GetConditionText(SwiftElCondition condition, SwiftElEventModule rule, SwiftElConfiguration config)
        {
            // A control is built with a null step only to use its IConditionEditor description
            // logic; this method does not show it. An unsupported condition gives null here and
            // ends in an empty string.
            var editor = GetConditionControl(condition, rule, config, null) as IConditionEditor;
            if (editor == null)
            {
                return string.Empty;
            }

            // A null description is treated like an unsupported condition and also gives an empty
            // string.
            var enumers = editor.GetDescriptionText(condition, config);
            if (enumers == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            // Each part's Value is followed by a space and the last space is removed by Trim; e.g.
            // parts "Enter", "region", "North" give "Enter region North". Trim only touches the
            // ends, so an empty Value in the middle leaves two spaces side by side.
            foreach (var p in enumers)
            {
                sb.Append(p.Value);
                sb.Append(" ");
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Get condition control
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="rule"></param>
        /// <param name="config"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static Control GetConditionControl(SwiftElCondition condition, SwiftElEventModule rule, SwiftElConfiguration config, SwiftElTimeStepMoule step)
        {
            // Exactly five condition types get a control, the same five keyed in
            // SwiftElConditionDescriptions; each control is given the configuration, the owning
            // rule, the cast condition and the step, which is null when GetConditionText calls
            // this.
            if (condition is SwiftElConditionRegion)
            {
                return new RegionConditionControl(config, rule, (SwiftElConditionRegion)condition, step);
            }
            else if (condition is SwiftElConditionUserGlobalFlagsBit)
            {
                return new UserFlagConditionControl(config, rule, (SwiftElConditionUserGlobalFlagsBit)condition, step);
            }
            else if (condition is SwiftElConditionExBeacon)
            {
                return new BeaconPresentConditionControl(config, rule, (SwiftElConditionExBeacon)condition, step);
            }
            else if (condition is SwiftElConditionExPins)
            {
                return new TelemetryInputConditionControl(config, rule, (SwiftElConditionExPins)condition, step);
            }
            else if (condition is SwiftElCndtnExChannelZoneState)
            {
                return new ChannelAndZoneConditionControl(config, rule, (SwiftElCndtnExChannelZoneState)condition, step);
            }
            // Any other condition type yields null, which the callers turn into false or an empty
            // string.
            return null;
        }



        /// <summary>
        /// Start of show condition editor
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="rule"></param>
        /// <param name="config"></param>
        /// <param name="parentControl"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public static bool StartShowConditionEditor(SwiftElCondition condition,
            SwiftElEventModule rule,
            SwiftElConfiguration config,
            object parentControl,
            SwiftElTimeStepMoule step)
        {
            // Two separate exits return false: no control exists for this condition type, or the
            // control does not implement IConditionEditor.
            Control ctrl = GetConditionControl(condition, rule, config, step);
            if (ctrl == null)
            {
                return false;
            }

            var editor = ctrl as IConditionEditor;
            if (editor == null)
            {
                return false;
            }

            // The step is handed both to the control's constructor above and to
            // ShowConditionEditor here.
            return editor.ShowConditionEditor(condition,
                                       parentControl,
                                       config,
                                       step);
        }


        /// <summary>
        /// Find dependencies from scenario module
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="scenario"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindScenarioDependencies(SwiftElConfiguration elConfig,
            SwiftElEventModule scenario,
            List<TimeLineDetails> dependencies = null)
        {
            // The list is an accumulator: callers and the IEnumerable overload pass one list
            // through several calls and get that same instance back, so entries from earlier calls
            // are kept and nothing is removed or de-duplicated.
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // With no configuration or no scenario the list comes back unchanged rather than
            // throwing.
            if (elConfig == null || scenario == null)
            {
                return dependencies;
            }

            // find dependencies only for real scenario module
            if (scenario.IsUserScenarioModule())
            {
                // The cast depends on IsUserScenarioModule having accepted the module; StrongName
                // is the value that start and stop functions and menu items carry in ModuleName.
                string strongName = ((SwiftElUserModule)scenario).StrongName;

                foreach (SwiftElEventModule evrulemodule in elConfig.Events)
                {
                    // stepIndex restarts for each event module and is incremented before use, so
                    // the first time step is reported as 1; e.g. a start function in the third
                    // step of a rule yields an entry with stepIndex 3.
                    int stepIndex = 0;
                    foreach (SwiftElTimeStepMoule step in evrulemodule.Action.TimeSteps)
                    {
                        ++stepIndex;

                        foreach (SwiftElFunction funtion in step.Functions)
                        {
                            var scenarioFunction = funtion as SwiftElFunExecuteUserModule;
                            var stopFunction = funtion as SwiftElFunStopEventModuleAction;

                            var isWithAction = scenarioFunction != null;

                            // Names are compared case-insensitively, so a function naming "patrol"
                            // matches a scenario whose StrongName is "Patrol". Each matching
                            // function adds its own entry, so a rule that starts the scenario in
                            // two steps produces two entries.
                            if (isWithAction && string.Compare(scenarioFunction.ModuleName, strongName, true) == 0)
                            {
                                var dependecy = new TimeLineDetails(elConfig, evrulemodule, step, stepIndex, funtion);
                                dependencies.Add(dependecy);
                            }

                            // Stop functions are matched the same way; the two as-casts are tested
                            // separately, so start and stop references are both collected.
                            if (stopFunction != null && string.Compare(stopFunction.ModuleName, strongName, true) == 0)
                            {
                                var dependecy = new TimeLineDetails(elConfig, evrulemodule, step, stepIndex, funtion);
                                dependencies.Add(dependecy);
                            }
                        }
                    }
                }

                // The menu is searched only when the configuration has a SwiftElMenuCoreModule;
                // GetFlatMeniItemsList then walks its Header tree, including the header item
                // itself.
                if (getCustomMenuModule(elConfig) != null)
                {
                    foreach (var menuModule in GetFlatMeniItemsList(elConfig))
                    {
                        // IsScenarioMenuItem drops items whose ModuleName is null or empty, so
                        // SequenceEqual below never gets a null source.
                        if (IsScenarioMenuItem(menuModule))
                        {
                            // SequenceEqual compares character by character, so unlike the event
                            // search above this match is case-sensitive: a menu item naming
                            // "patrol" does not match a scenario named "Patrol".
                            if (menuModule.ModuleName.SequenceEqual(strongName))
                            {
                                // A typed null lets `var` be declared before one of the two
                                // branches assigns the entry.
                                var dependecy = null as TimeLineDetails;

                                // A menu item has no time line, so its entry is built from an
                                // empty new time step, stepIndex 0 (event-step entries start at 1,
                                // so 0 never collides with them) and a new function object
                                // carrying the item's ModuleName. StartModule decides whether that
                                // function is a start or a stop.
                                if (menuModule.StartModule)
                                {
                                    dependecy = new TimeLineDetails(elConfig, menuModule,
                                                new SwiftElTimeStepMoule(),
                                                stepIndex: 0,
                                                function: new SwiftElFunExecuteUserModule()
                                                {
                                                    ModuleName = menuModule.ModuleName
                                                }
                                                );
                                }
                                else
                                {
                                    // A menu item with StartModule false is reported as a stop
                                    // reference.
                                    dependecy = new TimeLineDetails(elConfig, menuModule,
                                                new SwiftElTimeStepMoule(),
                                                stepIndex: 0,
                                                function: new SwiftElFunStopEventModuleAction()
                                                {
                                                    ModuleName = menuModule.ModuleName
                                                }
                                                );
                                }
                                // One entry is added for each matching menu item.
                                dependencies.Add(dependecy);
                            }
                        }

                    }
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Get custom menu core module
        /// </summary>
        /// <param name="elConfig"></param>
        /// <returns></returns>
        private static SwiftElMenuCoreModule getCustomMenuModule(SwiftElConfiguration elConfig)
        {
            // A null configuration gives null instead of throwing.
            if (elConfig != null)
            {
                foreach (SwiftElConfigurationModule el in elConfig.Modules)
                {
                    // The first module that is a SwiftElMenuCoreModule, or derives from it, is
                    // returned; any later ones are ignored.
                    if (el is SwiftElMenuCoreModule)
                    {
                        return (SwiftElMenuCoreModule)el;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Find dependencies from scenario module
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="scenarios"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindScenarioDependencies(SwiftElConfiguration elConfig,
            IEnumerable<SwiftElEventModule> scenarios,
            List<TimeLineDetails> dependencies = null)
        {
            // Same accumulator rule as the single-scenario overload; elConfig is not checked here
            // because each per-module call checks it.
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // A null sequence leaves the list as it was.
            if (scenarios == null)
            {
                return dependencies;
            }

            // Entries are appended in the order of scenarios, and a scenario listed twice
            // contributes its entries twice.
            foreach (SwiftElEventModule module in scenarios)
            {
                FindScenarioDependencies(elConfig, module, dependencies);
            }

            return dependencies;
        }


        /// <summary>
        /// Find user scenario from Event Collection
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="moduleStrongName"></param>
        /// <returns></returns>
        public static SwiftElUserModule FindScenarioModule(SwiftElConfiguration elConfig,
            string moduleStrongName)
        {
            // A null configuration and a blank or whitespace-only name both give null.
            if (elConfig == null || string.IsNullOrWhiteSpace(moduleStrongName))
            {
                return null;
            }

            // look only at scenario modules
            foreach (SwiftElEventModule evrulemodule in elConfig.Events)
            {
                // Only SwiftElUserModule instances, or derived types, are candidates; the first
                // whose StrongName matches case-insensitively is returned, so of two names
                // differing only in case the earlier event wins.
                var scenario  = evrulemodule as SwiftElUserModule;

                if (scenario != null && 
                    string.Compare(scenario.StrongName, moduleStrongName, true) == 0)
                {

                    return scenario;
                }
            }

            return null;
        }


        /// <summary>
        /// Find geo region dependencies
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="regionName"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindGeoRegionDependencies(SwiftElConfiguration elConfig,
            string regionName,
            List<TimeLineDetails> dependencies = null)
        {
            // Same accumulator rule as the scenario search: the passed list is extended and
            // returned.
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // A null configuration or a blank region name returns the list unchanged.
            if (elConfig == null || string.IsNullOrWhiteSpace(regionName))
            {
                return dependencies;
            }

            foreach (SwiftElEventModule evrulemodule in elConfig.Events)
            {
                // find region control
                var regionControlModule = evrulemodule as SwiftElRegionControlModule;

                // Three kinds of reference are collected: region-control event modules whose
                // Region matches, region conditions inside any event's time steps, and roaming
                // rules of the GeoRoaming module below. A region-control module is recorded as a
                // whole, through a TimeLineDetails constructor without step or step index.
                if (regionControlModule != null && string.Compare(regionControlModule.Region, regionName, true) == 0)
                {
                    var dependecy = new TimeLineDetails(false, elConfig, regionControlModule, null);
                    dependencies.Add(dependecy);
                }

                // in all steps
                int stepIndex = 0;
                // Every event module, a region-control module included, is also scanned for
                // conditions, so one module can yield a module entry and condition entries;
                // stepIndex counts from 1 as in the scenario search.
                foreach (SwiftElTimeStepMoule step in evrulemodule.Action.TimeSteps)
                {
                    ++stepIndex;

                    // check conditions
                    foreach (SwiftElCondition cond in step.Conditions)
                    {
                        // looking for region condition and check region name
                        var regCondition = cond as SwiftElConditionRegion;

                        // The name match is case-insensitive, and every matching condition adds
                        // its own entry; e.g. region conditions in steps 1 and 4 of one rule give
                        // two entries numbered 1 and 4.
                        if (regCondition != null && string.Compare(regCondition.Region, regionName, true) == 0)
                        {
                            var dependecy = new TimeLineDetails(elConfig, evrulemodule, step, stepIndex, regCondition);
                            dependencies.Add(dependecy);
                        }
                    }
                }
            }

            // taking roming rules for analyse we must take the first "SwiftElGeoRoamingModule" 
            var georotamingModule = elConfig.Modules
                .FirstOrDefault((m) => m.TypeName == "GeoRoaming")
                as SwiftElGeoRoamingModule;

            // Only the first module with TypeName "GeoRoaming" is looked at; the as-cast gives
            // null if that module is not a SwiftElGeoRoamingModule, and roaming rules are then
            // skipped.
            if (georotamingModule != null)
            {
                foreach (var ruleItem in georotamingModule.RoamingRules)
                {
                    // Each roaming rule whose Region matches case-insensitively adds one entry
                    // built from the roaming module and that rule.
                    if (string.Compare(ruleItem.Region, regionName, true) == 0)
                    {
                        // this function create new dependecy and save it
                        var dependecy = new TimeLineDetails(elConfig, georotamingModule, ruleItem);
                        dependencies.Add(dependecy);
                    }
                }
            }

            return dependencies;
        }


        /// <summary>
        /// Find geo region dependencies
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="regions"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindGeoRegionDependencies(SwiftElConfiguration elConfig,
            IEnumerable<string> regions,
            List<TimeLineDetails> dependencies = null)
        {
            // Same accumulator rule: results for all regions land in one list.
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // Unlike the single-region overload, a null configuration is caught here, before any
            // loop.
            if (elConfig == null || regions == null)
            {
                return dependencies;
            }

            // Each name is searched on its own, so a region repeated in the sequence adds its
            // references again, and a blank name adds nothing because the single-region overload
            // returns early for it.
            foreach (var regionName in regions)
            {
                FindGeoRegionDependencies(elConfig, regionName, dependencies);
            }

            return dependencies;
        }



        /// <summary>
        /// Find place where report profile is used
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="profileName"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindProfileDependencies(SwiftElConfiguration elConfig,
            string profileName,
            List<TimeLineDetails> dependencies = null)
        {
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // A blank profile name or a null configuration returns the list unchanged.
            if (string.IsNullOrWhiteSpace(profileName) || elConfig == null)
            {
                return dependencies;
            }

            foreach (var evrulemodule in elConfig.Events)
            {
                int stepIndex = 0;
                foreach (SwiftElTimeStepMoule step in evrulemodule.Action.TimeSteps)
                {
                    ++stepIndex;

                    // Only SwiftElFunSetTransportParams functions are examined; their
                    // TransportParams holds the profile name and is compared case-insensitively.
                    foreach (SwiftElFunction function in step.Functions)
                    {
                        var setTransportFunction = function as SwiftElFunSetTransportParams;
                        if (setTransportFunction != null &&
                            string.Compare(profileName, setTransportFunction.TransportParams, true) == 0
                            )
                        {
                            // save dependecy
                            var dependecy = new TimeLineDetails(elConfig, evrulemodule, step, stepIndex, function);
                            // The entry keeps the function object, which RenameProfileDependencies
                            // later reaches through ElFunction.
                            dependencies.Add(dependecy);
                        }
                    }
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Rename profile in entire configuration file
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="oldName"></param>
        /// <param name="newName"></param>
        public static void RenameProfileDependencies(SwiftElConfiguration elConfig, string oldName, string newName)
        {
            // is impossible to rename this profile
            if (string.IsNullOrEmpty(oldName) || string.IsNullOrEmpty(newName) || string.Compare(oldName, newName) == 0)
            {
                // This comparison is ordinal and case-sensitive, so a rename that only changes
                // case, e.g. "Fast" to "fast", still goes ahead; identical names or an empty side
                // stop here.
                return;
            }

            // The search is case-insensitive, so with oldName "Fast" a function naming "FAST" is
            // renamed too. A null configuration gives an empty list, and nothing changes.
            var dependecies = RuleHelper.FindProfileDependencies(elConfig, oldName);

            if (dependecies == null)
            {
                return;
            }

            foreach (var dep in dependecies)
            {
                // Each function found is rewritten in place, so the new name lands directly in the
                // configuration's objects; only these function references change, nothing else is
                // renamed.
                var changedFunction = dep.ElFunction as SwiftElFunSetTransportParams;
                if (changedFunction != null)
                {
                    changedFunction.TransportParams = newName;
                }
            }
        }


        /// <summary>
        /// Find security tokens dependencies
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="dependencies"></param>
        /// <returns></returns>
        public static List<TimeLineDetails> FindSecurityTokensDependencies(SwiftElConfiguration elConfig, List<TimeLineDetails> dependencies = null)
        {
            if (dependencies == null)
            {
                dependencies = new List<TimeLineDetails>();
            }

            // A null configuration returns the list unchanged.
            if (elConfig == null)
            {
                return dependencies;
            }

            foreach (var evrule in elConfig.Events)
            {

                // Only tied-beacon modules that are enabled count; disabled ones are skipped, and
                // each enabled module adds one entry built from the module alone.
                if (evrule is SwiftElTiedBeaconModule && evrule.IsEnabled)
                {
                    var dep = new TimeLineDetails(elConfig, evrule);
                    dependencies.Add(dep);
                }
            }

            return dependencies;
        }


        /// <summary>
        /// Count menu items of the custom menu
        /// </summary>
        /// <param name="elConfig"></param>
        /// <returns></returns>
        public static int CountMenuItems(SwiftElConfiguration elConfig)
        {

            // Counts every node of the custom menu tree, Header included; e.g. a header with two
            // children, each holding one child, counts 5. No menu module or no header gives an
            // empty list and so 0.
            var flatlist = GetFlatMeniItemsList(elConfig);

            if (flatlist == null)
            {
                return 0;
            }

            return flatlist.Count;
        }


        /// <summary>
        /// Count menu items of the menu tree
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public static int CountMenuItems(SwiftElMenuItemModule root)
        {

            // Counts the root itself plus all its descendants; a null root gives 0.
            var flatlist = GetFlatMeniItemsList(root);

            if (flatlist == null)
            {
                return 0;
            }

            return flatlist.Count;
        }

        /// <summary>
        /// Convet hierarchical menu item structure to flat list
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public static List<SwiftElMenuItemModule> GetFlatMeniItemsList(SwiftElMenuItemModule root)
        {
            // The list is filled depth first, parent before children.
            var list = new List<SwiftElMenuItemModule>();

            addFlatTimeLineListCustomMenu(root, list);

            return list;
        }

        /// <summary>
        /// Convet hierarchical menu list to flat list
        /// </summary>
        /// <param name="elConfig"></param>
        /// <returns></returns>
        public static List<SwiftElMenuItemModule> GetFlatMeniItemsList(SwiftElConfiguration elConfig)
        {
            var list = new List<SwiftElMenuItemModule>();

            var customMenuConf = getCustomMenuModule(elConfig);

            // With no menu module, or one without a Header, the list stays empty.
            if (customMenuConf != null && customMenuConf.Header != null)
            {
                addFlatTimeLineListCustomMenu(customMenuConf.Header, list);
            }

            return list;
        }

        /// <summary>
        /// Convert menu tree to flat list
        /// </summary>
        /// <param name="item"></param>
        /// <param name="list"></param>
        private static void addFlatTimeLineListCustomMenu(SwiftElMenuItemModule item, List<SwiftElMenuItemModule> list)
        {
            // Null entries inside a child list are skipped rather than added, and a null list ends
            // the walk.
            if (item == null || list == null)
            {
                return;
            }
            // The parent is added before its children, so the list follows top-to-bottom menu
            // order; e.g. a header with children A (holding A1) and B (holding B1) gives Header,
            // A, A1, B, B1. Recursion depth equals tree depth.
            list.Add(item);

            if (item.Items != null)
            {
                foreach (var i in item.Items)
                {
                    addFlatTimeLineListCustomMenu(i, list);
                }
            }
        }

        /// <summary>
        /// Determine if the module is a user scenario or not
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public static bool IsScenarioType(Type module)
        {
            // Exact type equality: a type derived from SwiftElUserModule gives false, unlike the
            // `is` tests used elsewhere.
            return module == typeof(SwiftElUserModule);
        }

        /// <summary>
        /// Is scenario menu item
        /// </summary>
        /// <param name="menuItem"></param>
        /// <returns></returns>
        public static bool IsScenarioMenuItem(SwiftElMenuItemModule menuItem)
        {
            // menuItem must not be null, since ModuleName is read directly; any non-empty name
            // counts, whitespace-only included.
            return !String.IsNullOrEmpty(menuItem.ModuleName);
        }


        /// <summary>
        /// Find start function prom timeline
        /// </summary>
        /// <param name="timeLine"></param>
        /// <returns></returns>
        public static SwiftElFunExecuteUserModule FindStartFunction(SwiftElTimelineModule timeLine)
        {

            // A null time line gives null.
            if (timeLine == null)
            {
                return null;
            }

            // Steps are searched in order, and each step's functions in order; the first start
            // function found is returned, e.g. with start functions in steps 2 and 5 the one in
            // step 2.
            foreach (var timeStep in timeLine.TimeSteps)
            {
                foreach (var function in timeStep.Functions)
                {
                    var f = function as SwiftElFunExecuteUserModule;

                    if (f != null)
                    {
                        return f;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Find stop function prom timeline
        /// </summary>
        /// <param name="timeLine"></param>
        /// <returns></returns>
        public static SwiftElFunStopEventModuleAction FindStopFunction(SwiftElTimelineModule timeLine)
        {

            if (timeLine == null)
            {
                return null;
            }

            // Same order as FindStartFunction: the first stop function in step order wins, and
            // null means none exists.
            foreach (var timeStep in timeLine.TimeSteps)
            {
                foreach (var function in timeStep.Functions)
                {
                    var f = function as SwiftElFunStopEventModuleAction;

                    if (f != null)
                    {
                        return f;
                    }
                }
            }

            return null;
        }




        /// <summary>
        /// Set Debug switching for all loaded configuration
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="newState"></param>
        public static void SetDebuModeForElConfig(SwiftElConfiguration elConfig, bool newState)
        {
            // The name and counters start at empty and zero and are dropped after the call; use
            // the ref overload to learn what changed.
            string moduleName = string.Empty;

            int realTurned = 0, totalModulesFound = 0;
            SetDebuModeForElConfig(elConfig, newState, ref moduleName, ref realTurned, ref totalModulesFound);
        }


        /// <summary>
        /// Set Debug switching for all loaded configuration
        /// </summary>
        /// <param name="elConfig"></param>
        /// <param name="newState"></param>
        /// <param name="moduleName"></param>
        /// <param name="realTurned"></param>
        /// <param name="totalModulesFound"></param>
        public static void SetDebuModeForElConfig(SwiftElConfiguration elConfig, bool newState,
            ref string moduleName, ref int realTurned, ref int totalModulesFound)
        {
            // iBeacon tracking module
            SwiftElBconModule beaconConfiguration = (SwiftElBconModule)elConfig.Modules.FirstOrDefault((m) => m.TypeName == "iBeacon");

            // elConfig must not be null, since Modules is read without a check. The module is
            // picked by TypeName "iBeacon" and cast directly, so a module with that TypeName but
            // another class throws InvalidCastException; only the first such module is changed.
            if (beaconConfiguration != null)
            {
                // realTurned counts only modules whose switch actually flips, while
                // totalModulesFound counts every module found. Both are added to, not reset, so
                // pass zeros for this call's counts alone; e.g. with newState true, a beacon
                // module already true and a last-location module still false add 1 to realTurned
                // and 2 to totalModulesFound.
                if (beaconConfiguration.EnableDebugOutput != newState)
                {
                    realTurned += 1;
                }

                beaconConfiguration.EnableDebugOutput = newState;
                // moduleName is overwritten by every module found, so after the call it holds the
                // last one handled: the last matching event if there is one, otherwise the last
                // module in this fixed order.
                moduleName = Resources.txtiBeaconTracking;

                ++totalModulesFound;
            }

            // for LAST LOACTION option

            var lastLocationConfiguration = findModue(elConfig.Modules, typeof(SwiftElLastLocation)) as SwiftElLastLocation;

            // findModue matches the exact runtime type SwiftElLastLocation rather than a TypeName,
            // so a derived class would not be found.
            if (lastLocationConfiguration != null)
            {
                if (lastLocationConfiguration.EnableDebugOutput != newState)
                {
                    realTurned += 1;
                }

                lastLocationConfiguration.EnableDebugOutput = newState;
                moduleName = Resources.txtLastLocation;

                ++totalModulesFound;
            }


            // for SwiftElReportReceiverModule
            var reportReceiverModule = (SwiftElReportReceiverModule)elConfig.Modules.FirstOrDefault((m) => m.TypeName == "ReportReceiver");

            // Matched by TypeName "ReportReceiver" and cast directly, with the same rules as the
            // iBeacon module.
            if (reportReceiverModule != null)
            {
                // value has changed
                if (reportReceiverModule.EnableDebugOutput != newState)
                {
                    realTurned += 1;
                }

                reportReceiverModule.EnableDebugOutput = newState;
                moduleName = Resources.txtCommunicatorModuleTitle;

                ++totalModulesFound;
            }


            // for iBeaconCorName
            var iBeaconCorName = (SwiftElTiedBeaconCoreModule)elConfig.Modules.FirstOrDefault((m) => m.TypeName == "TiedBeaconCore");
            if (iBeaconCorName != null)
            {
                // value has changed
                if (iBeaconCorName.EnableDebugOutput != newState)
                {
                    realTurned += 1;
                }

                iBeaconCorName.EnableDebugOutput = newState;
                moduleName = Resources.txtiBeaconAllocation;

                ++totalModulesFound;
            }


            // CanLogB4Module 

            var canLogBv4 = (CanLogB4Module)elConfig.Modules.FirstOrDefault((m) => m.TypeName == "CanLogBv4");

            // The CAN log module keeps its switch in Debug rather than EnableDebugOutput.
            if (canLogBv4 != null)
            {
                // value has changed
                if (canLogBv4.Debug != newState)
                {
                    realTurned += 1;
                }

                canLogBv4.Debug = newState;
                moduleName = Resources.txtCANBusData;

                ++totalModulesFound;
            }


            // For all events in configuration
            foreach (var evrulemodule in elConfig.Events)
            {
                // Every matching event module is updated, not just the first, and each adds to
                // totalModulesFound and supplies its own Name. The type tests are separate ifs,
                // not else-if, so a module matching more than one would be counted once per match.
                if (evrulemodule is SwiftElCallStatusModule)
                {
                    var callStatus = evrulemodule as SwiftElCallStatusModule;

                    // value has changed
                    if (callStatus.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }

                    callStatus.EnableDebugOutput = newState;
                    moduleName = callStatus.Name;

                    ++totalModulesFound;
                }

                if (evrulemodule is SwiftElMandownModule)
                {
                    var aMandown = evrulemodule as SwiftElMandownModule;

                    // value has changed

                    if (aMandown.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }
                    aMandown.EnableDebugOutput = newState;
                    moduleName = aMandown.Name;

                    ++totalModulesFound;
                }

                if (evrulemodule is SwiftElRolloverdetectModule)
                {
                    var roverDetect = evrulemodule as SwiftElRolloverdetectModule;

                    // value has changed
                    if (roverDetect.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }
                    roverDetect.EnableDebugOutput = newState;
                    moduleName = roverDetect.Name;

                    ++totalModulesFound;
                }

                if (evrulemodule is SwiftElSafeDrivingModule)
                {
                    var safeDriving = evrulemodule as SwiftElSafeDrivingModule;

                    // value has changed
                    if (safeDriving.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }
                    safeDriving.EnableDebugOutput = newState;
                    moduleName = safeDriving.Name;

                    ++totalModulesFound;
                }

                if (evrulemodule is SwiftElCrashdetectModule)
                {
                    var ev = evrulemodule as SwiftElCrashdetectModule;

                    // value has changed
                    if (ev.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }

                    ev.EnableDebugOutput = newState;
                    moduleName = ev.Name;

                    ++totalModulesFound;
                }

                if (evrulemodule is SwiftElNomovementModule)
                {
                    var aNomovevent = evrulemodule as SwiftElNomovementModule;

                    // value has changed
                    if (aNomovevent.EnableDebugOutput != newState)
                    {
                        realTurned += 1;
                    }

                    aNomovevent.EnableDebugOutput = newState;
                    moduleName = aNomovevent.Name;

                    ++totalModulesFound;
                }
            }
        }


        /// <summary>
        /// Find module in collection by type, null is return when module does not exist
        /// </summary>
        /// <param name="modulesList"></param>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        private static SwiftElConfigurationModule findModue(IEnumerable modulesList, Type moduleType)
        {
            // Entries must not be null, since GetType is called on each; the exact-type comparison
            // skips subclasses, and the first match is returned.
            foreach (object module in modulesList)
            {
                if (module.GetType() == moduleType)
                {
                    return module as SwiftElConfigurationModule;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps each function type to its display text; the texts are read from Resources once,
        /// when the class's static fields are initialized. Keys are exact Type objects, so a
        /// derived type finds no entry, and indexing with an unlisted type throws
        /// KeyNotFoundException. Adding a key twice makes the initializer throw, which shows up as
        /// TypeInitializationException on the first use of RuleHelper.
        /// </summary>
        public static readonly Dictionary<Type, string> SwiftElFuncDescriptionsFullList = new Dictionary<Type, string>()
                  {
                      {typeof(SwiftElFunPlayTone),Resources.txtPlayToneOnRadio },
                      {typeof(SwiftElFuncSetVolume),Resources.txtChangeVolume},
                      {typeof(SwiftElFuncVoiceAnnouncement),Resources.txtVoiceAnnouncement},
                      {typeof(SwiftElFuncPrintText),Resources.txtDisplayTextOnRadio},
                      {typeof(SwiftElFuncSendTms),Resources.txtSendText},
                      {typeof(SwiftElFuncSendDtmf),Resources.SwiftElFuncSendDtfm},
                      {typeof(SwiftElFunSendModuleEvent),Resources.txtSendAlarmToRalrenex},
                      {typeof(SwiftElFunSaveModuleEvent),Resources.SwiftElFunSaveModuleEvent},
                      {typeof(SwiftElFuncEmergencyControl),Resources.txtActivateAlarmOnRadio},
                      {typeof(SwiftElFuncSetChannel),Resources.txtSetRadioChannel},
                      {typeof(SwiftElFuncIncrementChannel),Resources.txtChangeRadioChannel},
                      {typeof(SwiftElFuncIncreaseReportPriority),Resources.SwiftElFuncIncreaseReportPriority},
                      {typeof(SwiftElFunSetTransportParams),Resources.txtSetReportProfile_TransportSettings},

                      {typeof(SwiftElFuncSendUserEvent),Resources.txtSendCommandFun},

                      {typeof(SwiftElFuncSetOutputPin),Resources.PinOutputSetFun},
                      {typeof(SwiftElFuncUserGlobalFlagsBitControl),Resources.SwiftElFuncUdBitControl},
                      {typeof(SwiftElFuncSetTransmitPowerLevel),Resources.TxPowerSetFun},
                      {  typeof(SwiftElFuncSetBrightness),Resources.BrightnessSetFun},
                      {  typeof(SwiftElExtFuncLockPui),Resources.SwiftElExtFuncLockPui},
                      {  typeof(SwiftElFunWrprPressButton),Resources.txtPressButton},
                      {  typeof(SwiftElExtFuncDeallocate),Resources.txtDeallocateRadio},
                      {  typeof(SwiftElFunExecuteUserModule),Resources.txtStartStopScenarioAction},
                  };

        /// <summary>
        /// Display texts for the two step kinds, keyed by exact type like the function list, and
        /// read from Resources once at initialization.
        /// </summary>
        public static readonly Dictionary<Type, string> TimeLineStepAndRestart = new Dictionary<Type, string>()
        {
            { typeof(SwiftElTimeStepMoule), Resources.txtNewStep},
            { typeof(SwiftElRestartStepModule), Resources.txtNewStepRestart}
        };

        /// <summary>
        /// Condition descriptions
        /// </summary>
        public static readonly Dictionary<Type, string> SwiftElConditionDescriptions = new Dictionary<Type, string>()
        {
            { typeof(SwiftElConditionRegion), Resources.SwiftElRegionControlModule},
            {typeof(SwiftElConditionExBeacon),Resources.txtBeaconPresentCondition },
            {typeof(SwiftElCndtnExChannelZoneState),Resources.txtChannelAndZoneCondition},
            {typeof(SwiftElConditionUserGlobalFlagsBit),Resources.txtFlagCondition},
            {typeof(SwiftElConditionExPins),Resources.txtTelemetryInput},
        };
    }
}
