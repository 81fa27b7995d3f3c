using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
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
