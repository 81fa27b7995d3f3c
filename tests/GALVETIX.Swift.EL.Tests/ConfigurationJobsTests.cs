using System.IO;
using System.Linq;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.CanLogModule;
using GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.EL.Objects.Validation;
using Xunit;

namespace GALVETIX.Swift.EL.Tests
{
    /// <summary>
    /// The jobs the configurator (017) runs on an event-logic configuration: build and validate,
    /// compile to the device message, save to XML and load, pack into metadata and read back.
    /// </summary>
    public class ConfigurationJobsTests
    {
        /// <summary>
        /// A radial region, a region handler with an in-radius condition and a transport function,
        /// and a pool handler run from a start handler.
        /// </summary>
        internal static SwiftElConfiguration BuildConfiguration()
        {
            // Names tie the parts together: the condition finds the region as "Depot", and the
            // region handler calls the pool handler named "Report".
            var cfg = new SwiftElConfiguration();
            cfg.RadialRegions.Add(new SwiftElRadialRegion
            {
                Name = "Depot",
                CenterPoint = new SwiftGeoPoint(55.75, 37.61),
                Radius = 0.5
            });

            var report = new SwiftElHandler { Name = "Report" };
            report.SwiftFuns.Add(new SwiftElFuncSetTransportParams { CAI = 12, RadioID = 100, Port = 4104 });
            cfg.SwiftHandlersPool.Add(report);

            var regionHandler = new SwiftElHandler();
            regionHandler.SwiftConditions.Add(new SwiftElConditionInRadius { Region = "Depot" });
            regionHandler.SwiftFuns.Add(report.ElFunExecute());
            cfg.SwiftRegionHandlers.Add(regionHandler);

            var start = new SwiftElHandler();
            start.SwiftFuns.Add(new SwiftElFuncStoreUserData());
            cfg.SwiftStartHandlers.Add(start);
            return cfg;
        }

        [Fact]
        public void Validate_passes_a_sound_configuration_and_reports_a_wrong_one()
        {
            var cfg = BuildConfiguration();
            var info = cfg.Validate();
            // If the check fails, the assert message shows the first validation message.
            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());

            // A pool handler is referenced by name, so an empty name is reported.
            cfg.SwiftHandlersPool.Add(new SwiftElHandler { Name = "" });
            info = cfg.Validate();

            Assert.False(info.IsValidly);
            var actual = Assert.IsAssignableFrom<ValidationPropertyInfo>(info.GetActualValidationMessage());
            Assert.Equal("Name", actual.PropertyName);
            Assert.Equal(ValidationResults.Invalid, actual.ValidationResult);
        }

        [Fact]
        public void ToMessage_writes_length_crc_and_element_count_and_reports_a_too_small_limit()
        {
            var cfg = BuildConfiguration();

            var bytes = cfg.ToMessage(4096, out var info);

            Assert.True(info.IsValidly, info.GetActualValidationMessage().ToString());
            Assert.NotNull(bytes);
            // The first two bytes hold the message's own length, little-endian.
            Assert.Equal(bytes.Length, SwiftFormatter.ReadLeUInt16(bytes, 0));
            // Bytes 2 and 3 hold a CRC-16 over everything from byte 4 on, seeded with the
            // configuration Version. Changing Version changes every CRC.
            var crc = SwiftFormatter.calc_crc16(bytes, 4, bytes.Length - 4, (uint)SwiftElConfiguration.Version);
            Assert.Equal((ushort)crc, SwiftFormatter.ReadLeUInt16(bytes, 2));
            // The element count packs one bit per rendered collection: start handlers (slot 0) and
            // region handlers (slot 4).
            var count = SwiftFormatter.UnPackU32var(bytes, 4, out _);
            Assert.Equal((1u << (int)ConfigHeaderAddressFlag.StartHandlerOffset) | (1u << (int)ConfigHeaderAddressFlag.RegionHandlersOffset), count);

            // The limit is one byte under the needed size, so no message comes back and the error
            // names the needed size.
            var tooSmall = cfg.ToMessage((uint)bytes.Length - 1, out info);
            Assert.Null(tooSmall);
            Assert.False(info.IsValidly);
            Assert.Contains(bytes.Length.ToString(), info.ValidationErrorMessage);
        }

        [Fact]
        public void Serialize_and_Deserialize_give_back_an_equal_configuration()
        {
            var cfg = BuildConfiguration();
            var xml = Save(cfg);

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                var loaded = SwiftElConfiguration.Deserialize(stream, out var report);

                Assert.Empty(report);
                // Saving the loaded configuration gives the same XML text, and it compiles to the
                // same bytes.
                Assert.Equal(xml, Save(loaded));
                Assert.Equal(cfg.ToMessage(4096, out _), loaded.ToMessage(4096, out _));
            }
        }

        [Fact]
        public void CreateMetadata_then_ReadMetadata_gives_the_configuration_back()
        {
            var cfg = BuildConfiguration();

            // The stored file name keeps the base name of the path with an .xml extension, so
            // Depot.elx gives Depot.xml.
            var zip = cfg.CreateMetadata(Path.Combine(Path.GetTempPath(), "Depot.elx"));
            var loaded = SwiftElConfiguration.ReadMetadata(zip, out var configuratorInfo, out var report);

            Assert.Equal("Depot.xml", configuratorInfo.FileName);
            Assert.Equal(typeof(SwiftElConfiguration).Assembly.GetName().Name, configuratorInfo.ApplicationName);
            Assert.Empty(report);
            Assert.Equal(Save(cfg), Save(loaded));
        }

        [Fact]
        public void Including_a_CanLog_module_again_compiles_to_the_same_message()
        {
            var canLog = new CanLogModule();
            canLog.UsedValues.Add(new RpmCanLogValue());

            // Each Include goes into a new configuration. Equal bytes mean an earlier Include
            // leaves nothing that changes a later compile.
            var first = canLog.Include(new SwiftElConfiguration()).ToMessage(4096, out var info);
            Assert.True(info.IsValidly, info.GetActualValidationMessage()?.ToString());
            var second = canLog.Include(new SwiftElConfiguration()).ToMessage(4096, out info);

            Assert.True(info.IsValidly, info.GetActualValidationMessage()?.ToString());
            Assert.Equal(first, second);
        }

        /// <summary>
        /// Writes the configuration as UTF-8 XML text, so configurations are compared as whole
        /// strings.
        /// </summary>
        internal static string Save(SwiftElConfiguration cfg)
        {
            using (var stream = new MemoryStream())
            {
                cfg.Serialize(stream);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
