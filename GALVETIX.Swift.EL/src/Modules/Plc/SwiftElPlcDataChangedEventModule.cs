/*
 * Turns a "PLC tag value changed" event into two configuration handlers. A reader handler is
 * hooked into the PLC module's function for the chosen Modbus data type. It copies the current
 * tag's address, device id and value into user variables 3, 1 and 2, then runs a comparer handler.
 * The comparer starts this module's Action only when the id matches this module's Device, the
 * address matches Address, and the value satisfies Condition against Value.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class SwiftElPlcDataChangedEventModule : SwiftElPlcDataEventModule
    {
        /// <summary>
        /// Applied as value Condition Value. For example, with Greater and Value 100, a tag reading
        /// of 150 starts the Action and a reading of 100 does not.
        /// </summary>
        private SwiftElConditionBaseLogical.SwiftLogicalConditionID m_condition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal;
        private ushort m_value;

        [XmlAttribute]
        public SwiftElConditionBaseLogical.SwiftLogicalConditionID Condition
        {
            get { return m_condition; }
            set
            {
                if (m_condition == value) return;
                m_condition = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public ushort Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value) return;
                m_value = value;
                OnPropertyChanged();
            }
        }

        public override ValidationObjectInfo Validate()
        {
            return base.Validate();
        }

        /// <summary>
        /// Action.IncludeInternal runs first so the Action is part of cfg before the comparer is
        /// told to start it. The comparer is pooled before the reader that executes it.
        /// </summary>
        internal override SwiftElConfiguration Render(SwiftElConfiguration cfg, SwiftElPlcModule plc)
        {
            Action.IncludeInternal(cfg);

            var comparerHandler = new SwiftElHandler
            {
                Name = CresteStrongName("comparer"),
                SwiftConditions = 
                {
                    TGlobalRWVariable.UserVariable1.ElConEqual(Device.Id),
                    TGlobalRWVariable.UserVariable3.ElConEqual(Address),
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = TGlobalRWVariable.UserVariable2,
                        Operation = Condition,
                        SecondOperand = Value,
                    }
                },
            };
            cfg.SwiftHandlersPool.Add(comparerHandler);

            Action.Start(comparerHandler);

            var readerHandler = new SwiftElHandler
            {
                Name = CresteStrongName("reader"),
                SwiftFuns =
                {
                    plc.ElTags.Addresses.ElFunGet(TGlobalRWVariable.UserVariable3, plc.ElTags.Index),
                    plc.ElTags.Ids.ElFunGet(TGlobalRWVariable.UserVariable1, plc.ElTags.Index),
                    plc.ElTags.Values.ElFunGet(TGlobalRWVariable.UserVariable2, plc.ElTags.Index),
                    comparerHandler.ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
            cfg.SwiftHandlersPool.Add(readerHandler);

            // The DataType selects which PLC function receives the reader call. For a DataType
            // outside these four cases, the reader is pooled but added to no PLC function.
            switch (DataType)
            {
                case ModbusDataTypes.Coil:
                    plc.CoilFunction.SwiftFuns.Add(readerHandler.ElFunExecute(PrerequisiteToContinue.Any));
                    break;
                case ModbusDataTypes.DiscreteInput:
                    plc.InputFunction.SwiftFuns.Add(readerHandler.ElFunExecute(PrerequisiteToContinue.Any));
                    break;
                case ModbusDataTypes.InputRegister:
                    plc.RegisterFunction.SwiftFuns.Add(readerHandler.ElFunExecute(PrerequisiteToContinue.Any));
                    break;
                case ModbusDataTypes.HoldingRegister:
                    plc.HRegisterFunction.SwiftFuns.Add(readerHandler.ElFunExecute(PrerequisiteToContinue.Any));
                    break;
            }
            return cfg;
        }

        public override string ToString()
        {
            // For example, device id 3, Coil and address 10 give "PLC3.Coil.10". When Device is
            // null, the id part is empty.
            return $"PLC{Device?.Id}.{DataType}.{Address}";
        }
    }

}
