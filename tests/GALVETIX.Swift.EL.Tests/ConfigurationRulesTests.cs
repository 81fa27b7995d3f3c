using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues;
using GALVETIX.Swift.EL.Objects.Validation;
using Xunit;

namespace GALVETIX.Swift.EL.Tests
{
    /// <summary>
    /// Rules the configuration jobs rest on: references by name, the pool's offsets, modules
    /// rendered into the message, tolerant loading.
    /// </summary>
    public class ConfigurationRulesTests
    {
        [Fact]
        public void Validate_reports_references_to_missing_regions_and_pool_handlers()
        {
            var cfg = ConfigurationJobsTests.BuildConfiguration();
            var handler = new SwiftElHandler();
            var condition = new SwiftElConditionInRadius { Region = "Nowhere" };
            var function = new SwiftElFuncExecuteHandlerFromPool { HandlerName = "Missing" };
            handler.SwiftConditions.Add(condition);
            handler.SwiftFuns.Add(function);
            cfg.SwiftRegionHandlers.Add(handler);

            Assert.False(cfg.Validate().IsValidly);
            Assert.False(condition.Validate().IsValidly);
            Assert.False(function.Validate().IsValidly);

            cfg.RadialRegions.Add(new SwiftElRadialRegion { Name = "Nowhere", CenterPoint = new Objects.Geo.SwiftGeoPoint(1, 1), Radius = 1 });
            cfg.SwiftHandlersPool.Add(new SwiftElHandler { Name = "Missing" });
            Assert.True(cfg.Validate().IsValidly, cfg.Validate().GetActualValidationMessage().ToString());
        }

        [Fact]
        public void A_pool_handler_reaches_a_later_pool_handler_at_the_offset_it_was_written_to()
        {
            var cfg = new SwiftElConfiguration();
            var first = new SwiftElHandler { Name = "First" };
            var second = new SwiftElHandler { Name = "Second" };
            second.SwiftFuns.Add(new SwiftElFuncStoreUserData());
            first.SwiftFuns.Add(second.ElFunExecute());
            cfg.SwiftHandlersPool.Add(first);
            cfg.SwiftHandlersPool.Add(second);
            var start = new SwiftElHandler();
            start.SwiftFuns.Add(first.ElFunExecute());
            cfg.SwiftStartHandlers.Add(start);

            var bytes = cfg.ToMessage(4096, out var info);
            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());

            // Header: element count, then the start handlers' count and one offset each.
            var index = 4;
            SwiftFormatter.UnPackU32var(bytes, ref index);
            Assert.Equal(1u, SwiftFormatter.UnPackU32var(bytes, ref index));
            index += 2;
            var body = index;

            // The pool comes first in the body: "First" holds no condition and one function, the
            // execute header and the big-endian offset of "Second", which follows it.
            Assert.Equal(0, bytes[body]);
            Assert.Equal(1, bytes[body + 1]);
            var offsetOfSecond = (bytes[body + 3] << 8) | bytes[body + 4];
            Assert.Equal(5, offsetOfSecond);
            Assert.Equal(0, bytes[body + offsetOfSecond]);
            Assert.Equal(1, bytes[body + offsetOfSecond + 1]);
        }

        [Fact]
        public void ToMessage_renders_modules_into_handlers_and_leaves_the_source_configuration_alone()
        {
            var cfg = new SwiftElConfiguration();
            var module = new SwiftElReportSettingsModule { Name = "Fast" };
            cfg.Modules.Add(module);
            module.IsDefault = true;

            var bytes = cfg.ToMessage(4096, out var info);

            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());
            Assert.Single(cfg.Modules);
            Assert.Empty(cfg.SwiftHandlersPool);
            var rendered = cfg.RenderModules();
            Assert.Empty(rendered.Modules);
            Assert.Equal("SetReportSettings.Fast", Assert.Single(rendered.SwiftHandlersPool).Name);
            Assert.Single(rendered.SwiftStartHandlers);
            // The default profile is applied at start: the start handlers' slot is set.
            var count = SwiftFormatter.UnPackU32var(bytes, 4, out _);
            Assert.Equal(1u << (int)ConfigHeaderAddressFlag.StartHandlerOffset, count);
        }

        [Fact]
        public void The_radioserver_address_takes_only_IPv4_and_a_wrong_one_fails_as_a_render_error()
        {
            var function = new SwiftElFuncSetIpTransportParams { Ip = "10.1.2.3" };
            Assert.True(function.Validate().IsValidly);

            // The device reads four address bytes, so an IPv6 address cannot be sent.
            function.Ip = "2001:db8::1";
            Assert.False(function.Validate().IsValidly);

            function.Ip = "not an address";
            Assert.ThrowsAny<RenderException>(() => function.RenderParameters(new MemoryStream()));
        }

        [Fact]
        public void A_step_added_after_a_removal_gets_a_name_no_other_step_has()
        {
            var cfg = new SwiftElConfiguration();
            var timeline = new SwiftElTimelineModule { Name = "Siren" };
            cfg.Modules.Add(timeline);
            timeline.TimeSteps.Add(new SwiftElTimeStepMoule());
            timeline.TimeSteps.Add(new SwiftElTimeStepMoule());

            timeline.TimeSteps.RemoveAt(0);
            timeline.TimeSteps.Add(new SwiftElTimeStepMoule());

            var names = timeline.TimeSteps.Select(step => step.Name).ToList();
            Assert.Equal(names.Count, names.Distinct().Count());
        }

        [Fact]
        public void A_region_renders_its_points_so_the_summed_deltas_give_each_point_s_own_shifted_value()
        {
            var points = new[] { new SwiftGeoPoint(55.75, 37.61), new SwiftGeoPoint(55.7503, 37.6104), new SwiftGeoPoint(55.7507, 37.6109), new SwiftGeoPoint(55.7512, 37.6103) };
            var region = new SwiftElRegion();
            var polygonal = new SwiftElPolygonalRegion();
            foreach (var point in points)
            {
                region.GeoPoints.Add(point);
                polygonal.GeoPoints.Add(point);
            }

            // The device adds each delta to the point before it: every point must come out as its
            // own value shifted right by 8, with no rounding carried from one point to the next.
            var regionBytes = new MemoryStream();
            region.Render(regionBytes);
            Assert.Equal(points.Select(p => SwiftElRegion.RegionLon(p.Longitude) >> 8), Decode(regionBytes.ToArray(), points.Length, 0));
            Assert.Equal(points.Select(p => SwiftElRegion.RegionLat(p.Latitude) >> 8), Decode(regionBytes.ToArray(), points.Length, 1));
            var polygonalBytes = new MemoryStream();
            polygonal.Render(polygonalBytes);
            Assert.Equal(points.Select(p => SwiftElPolygonalRegion.RegionLon(p.Longitude) >> 8), Decode(polygonalBytes.ToArray(), points.Length, 0));
            Assert.Equal(points.Select(p => SwiftElPolygonalRegion.RegionLat(p.Latitude) >> 8), Decode(polygonalBytes.ToArray(), points.Length, 1));
        }

        /// <summary>The running sums of one coordinate (0 longitude, 1 latitude) of a rendered region.</summary>
        private static int[] Decode(byte[] bytes, int count, int coordinate)
        {
            var result = new int[count];
            var index = 0;
            for (var i = 0; i < count * 2; i++)
            {
                var value = SwiftFormatter.UnPackS32var(bytes, index, out var len);
                index += len;
                if (i % 2 == coordinate)
                    result[i / 2] = i < 2 ? value : result[i / 2 - 1] + value;
            }
            return result;
        }

        [Fact]
        public void A_can_log_enumerable_value_is_parsed_by_its_pool_handler_which_stores_the_new_masked_value()
        {
            var cfg = new SwiftElConfiguration();
            var canLog = new CanLog();
            canLog.UsedValues.Add(new SpecialMachineryMainStateCanLogValue());

            canLog.Use(cfg);

            // The received-data handler runs the value's handler by name, so it must be in the pool.
            var handler = (SwiftElHandler)Assert.Single(cfg.SwiftHandlersPool, h => h.Name == "SpecialMachineryMainStateHandler");
            // The slot gets the value just read and masked (UserVariable1); UserVariable2 holds the
            // old one for the comparer, so writing it back would keep the slot unchanged forever.
            var write = Assert.Single(handler.SwiftFuns.OfType<SwiftElExtFuncWriteArray>());
            Assert.Equal(TGlobalVariable.UserVariable1, write.Value.Variable);
        }

        [Fact]
        public void Every_can_log_tag_starts_with_the_space_that_separates_the_received_fields()
        {
            var cfg = new SwiftElConfiguration();
            var canLog = new CanLog();
            canLog.UsedValues.Add(new SpeedCanLogValue());
            canLog.UsedValues.Add(new SecurityCanLogValue());

            canLog.Use(cfg);

            // A bare "S" would also match an S inside another field of the received text.
            var tags = cfg.SwiftHandlersPool.OfType<SwiftElHandler>().SelectMany(h => h.SwiftConditions.OfType<Conditions.SwiftElConditionRxDataHasStringWAutoInc>()).Select(c => c.Data).ToList();
            Assert.Equal(2, tags.Count);
            Assert.All(tags, t => Assert.StartsWith(" ", t));
        }

        [Fact]
        public void A_rule_s_action_after_a_pause_opens_only_its_own_step()
        {
            var cfg = new SwiftElConfiguration();
            var after = new DecoratorAddToReportAction();
            var actions = new ObservableCollection<DecoratorActions> { new DecoratorAddToReportAction(), new DecoratorPauseAction { Time = 5 }, after };

            Assert.Equal(ErrorStatus.None, new DecoratorAccelerometerEvent().Create(cfg, actions, new ObservableCollection<DecoratorConditions>()));

            // Each step opens with a handler of its own; the pause's step only restarts the timer,
            // and the action after it runs when the next step opens.
            var opens = cfg.SwiftMultiTasks.OfType<SwiftElMultiTask>().SelectMany(t => t.MultiTaskSteps).Select(s => s.OpenStepElHandler).ToList();
            Assert.Equal(opens.Count, opens.Distinct().Count());
            Assert.Single(opens, h => h.SwiftFuns.Contains(after.GetObject().Single()));
        }

        [Fact]
        public void Checking_a_rule_keeps_the_configuration_it_is_built_into()
        {
            var cfg = new SwiftElConfiguration();
            var rule = new Rule(cfg) { Events = new DecoratorSpeedEvent() };
            rule.ActionList.Add(new DecoratorAddToReportAction());

            Assert.Equal(ErrorStatus.None, rule.IsErrorStatus());

            // The check builds into a configuration of its own; the rule still builds into cfg.
            Assert.Same(cfg, rule.CreateConfig());
        }

        [Fact]
        public void Deserialize_reports_unknown_elements_and_still_loads()
        {
            var xml = ConfigurationJobsTests.Save(ConfigurationJobsTests.BuildConfiguration())
                .Replace("</SwiftElConfiguration>", "<FutureSection /></SwiftElConfiguration>");

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                var loaded = SwiftElConfiguration.Deserialize(stream, out var report);

                Assert.Contains(report, line => line.Contains("FutureSection"));
                Assert.Single(loaded.RadialRegions);
            }
        }
    }
}
