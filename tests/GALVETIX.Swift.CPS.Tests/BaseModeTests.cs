using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues;
using Xunit;

namespace GALVETIX.Swift.CPS.Tests
{
    /// <summary>
    /// The base mode (ElBaseModeViewModel) as its page drives it: report profiles, rules and the
    /// data port made into event logic and compiled by 015, and the rules file it saves and opens.
    /// The page itself, the no-active-rule question and OpenFileElConfiguration2 (which runs on the
    /// WPF dispatcher) are WPF and only followed.
    /// </summary>
    public class BaseModeTests
    {
        /// <summary>A base mode with a second report profile and an active speed rule switching to it.</summary>
        private static ElBaseModeViewModel baseMode()
        {
            var model = new ElBaseModeViewModel();
            model.CreateMainViewModel();
            var fast = new ItemGPS
            {
                Name = "Fast",
                TransportParams = new SwiftElFuncSetTransportParams { CAI = 0xD, RadioID = 0xFADA, Port = 0x1008 },
                ReportParams = new SwiftElSetReportParams()
            };
            fast.ReportParams.ReportSetting.ReportPeriod = 30;
            model.Gps.Add(fast);
            var rule = new Rule { Name = "Speeding", Active = true, Events = new DecoratorSpeedEvent { Name = "Speed", SpeedValue = 90 } };
            rule.ActionList.Add(new DecoratorGPSAction { GPS = fast });
            model.GetRulesModel().Rules.Add(rule);
            return model;
        }

        /// <summary>
        /// What FormSwiftElConfiguration forms when a rule is active (it asks first, through WPF,
        /// only when none is): CreateRules over the rule list.
        /// </summary>
        private static ContainerEventLogic form(ElBaseModeViewModel model)
        {
            var createRules = typeof(ElBaseModeViewModel).GetMethod("CreateRules", BindingFlags.Instance | BindingFlags.NonPublic);
            return (ContainerEventLogic)createRules.Invoke(model, new object[] { model.GetRulesModel().Rules });
        }

        private static SwiftElConfiguration build(ElBaseModeViewModel model)
        {
            return model.BuildElConfiguration(form(model));
        }

        private static byte[] compile(SwiftElConfiguration cfg)
        {
            Assert.NotNull(cfg);
            var bytes = cfg.ToMessage(65536, out var info);
            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());
            return bytes;
        }

        [Fact]
        public void RfidPortRulesAndReportProfilesBuildIntoEventLogicThatCompiles()
        {
            var model = baseMode();
            model.WriteCanLog("RFID");

            var cfg = build(model);
            var bytes = compile(cfg);

            // The default profile starts the logic, followed by the RFID port's start steps.
            var start = (SwiftElHandler)cfg.SwiftStartHandlers.Single();
            Assert.Same(model.Gps.Single(x => x.Default).ReportParams, start.SwiftFuns[0]);
            Assert.Contains(start.SwiftFuns, f => f is SwiftElFuncPrintText);
            Assert.Contains(cfg.SwiftHandlersPool, h => h.Name == "ReadElement");
            // The speed rule's task switches to the rule's profile.
            var fast = model.Gps.Single(x => x.Name == "Fast").ReportParams;
            Assert.Contains(cfg.SwiftMultiTasks.OfType<SwiftElMultiTask>().SelectMany(t => t.MultiTaskSteps), s => ((SwiftElHandler)s.OpenStepElHandler).SwiftFuns.Contains(fast));

            // Building again starts from the base mode's own configuration, untouched by the last build.
            Assert.Single(model.GetConfig().SwiftStartHandlers);
            Assert.Empty(model.GetConfig().SwiftHandlersPool);
            Assert.Equal(bytes, compile(build(model)));
        }

        [Fact]
        public void RfidPortDispatchesEveryRadioCommandItBuilds()
        {
            var model = baseMode();
            model.WriteCanLog("RFID");

            var pool = build(model).SwiftHandlersPool.OfType<SwiftElHandler>().ToList();
            var dispatched = pool.Single(h => h.Name == "ProcessRequests").SwiftFuns.OfType<SwiftElFuncExecuteHandlerFromPool>().Select(f => f.HandlerName);
            Assert.Equal(pool.Where(h => h.Name.StartsWith("Cmd")).Select(h => h.Name), dispatched.Where(n => n.StartsWith("Cmd")));
        }

        [Fact]
        public void RfidPortWritesANewTagBackIntoTheFreeSlotItJustRead()
        {
            var model = baseMode();
            model.WriteCanLog("RFID");

            var free = build(model).SwiftHandlersPool.OfType<SwiftElHandler>().Single(h => h.Name == "FreeElement");
            // The read moved the offset past the slot, so the offset steps back one word, wherever the slot is.
            var offset = (SwiftElFuncArithmeticWConst)free.SwiftFuns[0];
            Assert.Equal(SwiftElFuncArithmeticWConst.TArithmeticWConst.Dec, offset.Action);
            Assert.Equal(4u, offset.Param);
        }

        [Fact]
        public void DefaultReportProfileReportsOnBothPositionTriggers()
        {
            var model = new ElBaseModeViewModel();
            var settings = model.AddGPS(null).Single().ReportParams.ReportSetting;
            Assert.Equal(TriggerFeature.PositionChange | TriggerFeature.TriggerPosition, settings.TriggerFeature);
        }

        /// <summary>Compiles the base mode and counts the conditions of a type naming the region "Gate".</summary>
        private static int radiusConditions(ElBaseModeViewModel model, string type)
        {
            var cfg = build(model);
            compile(cfg);
            var xml = new StringWriter();
            new XmlSerializer(typeof(SwiftElConfiguration)).Serialize(xml, cfg);
            return System.Text.RegularExpressions.Regex.Matches(xml.ToString(), "xsi:type=\"" + type + "\" Region=\"Gate\"").Count;
        }

        [Fact]
        public void RulesOnDrawnAndRadialRegionsCompileAndAMissingRegionIsRefused()
        {
            var model = baseMode();
            var yard = new SwiftElRegion { Name = "Yard" };
            yard.GeoPoints.Add(new SwiftGeoPoint(55.75, 37.61));
            yard.GeoPoints.Add(new SwiftGeoPoint(55.76, 37.61));
            yard.GeoPoints.Add(new SwiftGeoPoint(55.76, 37.62));
            model.AddRegionsToConfig(new[] { yard });
            model.AddRadialRegionsToConfig(new[] { new SwiftElRadialRegion { Name = "Gate", Radius = 0.2, CenterPoint = new SwiftGeoPoint(55.75, 37.61) } });
            var fast = model.Gps.Single(x => x.Name == "Fast");
            var left = new Rule { Name = "LeftYard", Active = true, Events = new DecoratorRegionEvent { Name = "Leave", Condition = EnumRegionCondition.Output, Regions = { "Yard" } } };
            left.ActionList.Add(new DecoratorGPSAction { GPS = fast });
            var gate = new Rule { Name = "AtGate", Active = true, Events = new PeriodicCheckCondition { Name = "Check" } };
            var atGate = new RadialRegionRadiusCondition { Condition = EnumRegionCondition.Input, RadialRegion = model.GetConfig().RadialRegions.Single() };
            gate.ConditionList.Add(atGate);
            gate.ActionList.Add(new DecoratorGPSAction { GPS = fast });
            model.GetRulesModel().Rules.Add(left);
            model.GetRulesModel().Rules.Add(gate);

            // The radius condition the dialog's inside/outside choice sets is in the compiled logic.
            Assert.Equal(1, radiusConditions(model, "If_Radius_In"));
            atGate.Condition = EnumRegionCondition.Output;
            Assert.Equal(1, radiusConditions(model, "If_Radius_Out"));

            ((DecoratorRegionEvent)left.Events).Regions[0] = "Nowhere";
            Assert.False(build(model).Validate().IsValidly);
        }

        [Fact]
        public void RawDataPortChosenByNameSendsReceivedDataOnAndCompiles()
        {
            var model = baseMode();
            // Names are matched without hyphens, as a rules file stores them.
            model.WriteCanLog("RawData");
            Assert.True(model.DataPortModels.Single(x => x.Default).Name == "RawData");

            var cfg = build(model);
            compile(cfg);
            Assert.Equal(2, cfg.SwiftReceivedDataHandlers.Count);
            Assert.Empty(cfg.SwiftHandlersPool);
        }

        [Fact]
        public void CanLogPortBuildsFromItsSettingsAndFailsOnAnUnknownFlag()
        {
            var model = baseMode();
            // Without at least two settings the CAN-LOG port falls back to None, and only None.
            model.WriteCanLog("RFID");
            model.WriteCanLog("CAN-LOG");
            Assert.Equal("None", model.DataPortModels.Single(x => x.Default).Name);

            model.ItemsCanLog.Add(new CanLogGeneralModel { Name = "General" });
            model.ItemsCanLog.Add(new CanLogModelResult { Name = "Speed", Model = new SpeedCanLogValue() });
            var flag = new CanLogFlagsResult
            {
                Name = "LockedRemote",
                ClassContainedFlag = typeof(SecurityCanLogValue).FullName,
                Flag = typeof(CanLogSequrityStates).FullName
            };
            model.ItemsCanLog.Add(flag);
            model.WriteCanLog("CAN-LOG");
            Assert.Equal("CAN-LOG", model.DataPortModels.Single(x => x.Default).Name);

            var cfg = build(model);
            compile(cfg);
            Assert.Contains(cfg.SwiftHandlersPool, h => h.Name == "securityFlagsHandler");

            // A value model of the flag's class keeps its own threshold, and that model gets no flag.
            var security = new SecurityCanLogValue { Threshold = CanLogSequrityStates.HoodOpen };
            model.ItemsCanLog.Add(new CanLogModelResult { Name = "Security", Model = security });
            cfg = build(model);
            var mask = ((SwiftElHandler)cfg.SwiftHandlersPool.Single(h => h.Name == "securityFlagsHandler")).SwiftFuns.OfType<SwiftElFuncArithmeticWConst>().First(f => f.Action == SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd);
            Assert.Equal((uint)(CanLogSequrityStates.HoodOpen | CanLogSequrityStates.LockedRemote), mask.Param);
            Assert.Equal(CanLogSequrityStates.HoodOpen, security.Threshold);

            flag.ClassContainedFlag = "NoSuchValue";
            Assert.Null(build(model));
        }

        [Fact]
        public void RulesFileKeepsRulesProfilesDataPortAndCanLogSettings()
        {
            var model = baseMode();
            model.ItemsCanLog.Add(new CanLogGeneralModel { Name = "General" });
            model.ItemsCanLog.Add(new CanLogModelResult { Name = "Speed", Model = new SpeedCanLogValue() });
            model.WriteCanLog("CAN-LOG");
            var container = form(model);

            // What Save writes to Rules.swr and Open reads back for OpenFileElConfiguration2.
            var serializer = new XmlSerializer(typeof(Root));
            var file = new StringWriter();
            serializer.Serialize(file, container.RuleConfig);
            var root = (Root)serializer.Deserialize(new StringReader(file.ToString()));

            var rule = root.RuleCollection.Single();
            Assert.True(rule.Active);
            Assert.Equal(90, ((DecoratorSpeedEvent)rule.Events).SpeedValue);
            Assert.Equal("Fast", ((DecoratorGPSAction)rule.ActionList.Single()).GPS.Name);
            Assert.Equal(new[] { "Default", "Fast" }, root.Gsm.Select(x => x.Name));
            Assert.Equal(30u, root.Gsm[1].ReportParams.ReportSetting.ReportPeriod);
            Assert.Equal("CAN-LOG", root.DataPort);
            Assert.IsType<SpeedCanLogValue>(root.CanLogModels.OfType<CanLogModelResult>().Single().Model);
            Assert.Equal(model.QueryModels.Select(x => x.Name), root.Query.Select(x => x.Name));
        }
    }
}
