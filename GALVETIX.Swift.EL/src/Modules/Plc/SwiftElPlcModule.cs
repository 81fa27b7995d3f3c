using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    /// <summary>
    /// Polls Modbus slaves: a loop handler, started at device start and repeated every
    /// PollPeriod ms, sends each slave's requests; then, for each tag in turn, sets ElTags.Index
    /// and runs the handler of the tag's data type (where data events hook their readers) and the
    /// error handler when the last request failed. Tag addresses, slave IDs and values are kept in
    /// three global arrays, one element per tag.
    /// </summary>
    [XmlType(SwiftElPlc)]
    public class SwiftElPlcModule : SwiftElConfigurationModule
    {
        public const string SwiftElPlc = nameof(SwiftElPlc);
        internal const string NeedSyncVariable = "ModbusTableNeedSync";

        /// <summary>
        /// The tag tables and the register that indexes them.
        /// </summary>
        internal class TagTables
        {
            public SwiftElGlobalMemoryArray Addresses { get; set; }
            public SwiftElGlobalMemoryArray Ids { get; set; }
            public SwiftElGlobalMemoryArray Values { get; set; }
            /// <summary>
            /// This register selects the current tag's element in each table.
            /// </summary>
            public TGlobalRWVariable Index { get; set; } = TGlobalRWVariable.UserVariable4;
        }

        public SwiftElPlcModule()
        {
            Slaves = new SwiftElPlcDevicesCollection(this);
        }

        [XmlIgnore]
        public override string TypeName => SwiftElPlc;

        [XmlElement("Slave")]
        public SwiftElPlcDevicesCollection Slaves { get; }

        [XmlAttribute]
        public uint PollPeriod { get; set; } = 1000;

        internal TagTables ElTags { get; private set; }

        internal SwiftElHandler ErrorHandler { get; private set; }
        internal SwiftElHandler CoilFunction { get; private set; }
        internal SwiftElHandler InputFunction { get; private set; }
        internal SwiftElHandler RegisterFunction { get; private set; }
        internal SwiftElHandler HRegisterFunction { get; private set; }

        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var info = base.Validate(configuration);
            foreach (var slave in Slaves)
                info.NestedValidation(slave.Validate());
            return info;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Tags are ordered by slave, then by each slave's tags. Position i ties a tag to
            // element i of every table and to its slot in the loop.
            var tags = Slaves.SelectMany(s => s.RemoteTags.Select(t => new { Slave = s, Tag = t })).ToList();
            // Without tags, no tables, handlers, loop or start handler are added, and ElTags and
            // the handler properties stay null.
            if (tags.Count == 0)
                return cfg;

            var count = (byte)tags.Count;
            ElTags = new TagTables
            {
                Addresses = cfg.GlobalVariables.Add(CreateStrongName("Addresses"), TPackAlgorithm.BeUInt16, count),
                Ids = cfg.GlobalVariables.Add(CreateStrongName("Ids"), TPackAlgorithm.Byte, count),
                Values = cfg.GlobalVariables.Add(CreateStrongName("Values"), TPackAlgorithm.BeUInt32, count)
            };
            // The flag is added once by name, so several PLC modules share one sync flag.
            cfg.GlobalVariables.AddOnce(NeedSyncVariable, TPackAlgorithm.Byte);

            for (var i = 0; i < tags.Count; i++)
            {
                var tag = tags[i].Tag;
                // This is element i of Values. With 4-byte elements and Values at 100, tag 2 gets
                // offset 108.
                tag.Offset = (uint)(ElTags.Values.Address + i * ElTags.Values.GetElementSize());
                // The tag's bit index matches its table index, for both state and set bits.
                tag.StateBitOffset = (uint)i;
                tag.SetTableOffset = tag.Offset;
                tag.SetBitOffset = (uint)i;
            }

            // These handlers are created empty in the pool; the loop below executes them per tag.
            ErrorHandler = AddPoolHandler(cfg, "Error");
            CoilFunction = AddPoolHandler(cfg, "Coils");
            InputFunction = AddPoolHandler(cfg, "Inputs");
            RegisterFunction = AddPoolHandler(cfg, "Registers");
            HRegisterFunction = AddPoolHandler(cfg, "HoldingRegisters");

            var loop = new SwiftElHandler { Name = CreateStrongName("Loop") };
            foreach (var slave in Slaves)
                slave.ModbusLoop(cfg, loop);

            // Runs ErrorHandler only when the current Modbus status is nonzero. It is executed
            // right after each tag's type handler, so it reflects that tag's request.
            var errorCheck = new SwiftElHandler
            {
                Name = CreateStrongName("ErrorCheck"),
                SwiftConditions = { TGlobalVariable.ModbusRegisterCurrentStatus.ElConNotEqual(0u) },
                SwiftFuns = { ErrorHandler.ElFunExecute() }
            };
            cfg.SwiftHandlersPool.Add(errorCheck);

            for (var i = 0; i < tags.Count; i++)
            {
                // Index is set first so the data-type handler reads the current tag's table
                // elements.
                loop.SwiftFuns.Add(ElTags.Index.ElFunSet((uint)i));
                loop.SwiftFuns.Add(TypeFunction(tags[i].Tag.DataType).ElFunExecute());
                loop.SwiftFuns.Add(errorCheck.ElFunExecute());
            }
            // The loop reschedules itself every PollPeriod ms; the default 1000 gives one pass per
            // second.
            loop.SwiftFuns.Add(loop.ElFunRestart(PollPeriod));
            cfg.SwiftHandlersPool.Add(loop);

            foreach (var slave in Slaves)
                slave.Render(cfg);

            // This is the only start of the loop; it runs at device start with the same period.
            cfg.SwiftStartHandlers.Add(new SwiftElHandler { SwiftFuns = { loop.ElFunStart(PollPeriod) } });
            return cfg;
        }

        private SwiftElHandler AddPoolHandler(SwiftElConfiguration cfg, string name)
        {
            var handler = new SwiftElHandler { Name = CreateStrongName(name) };
            cfg.SwiftHandlersPool.Add(handler);
            return handler;
        }

        private SwiftElHandler TypeFunction(ModbusDataTypes dataType)
        {
            switch (dataType)
            {
                case ModbusDataTypes.Coil:
                    return CoilFunction;
                case ModbusDataTypes.DiscreteInput:
                    return InputFunction;
                case ModbusDataTypes.InputRegister:
                    return RegisterFunction;
                // Any other data type, holding registers included, goes to HRegisterFunction.
                default:
                    return HRegisterFunction;
            }
        }
    }
}
