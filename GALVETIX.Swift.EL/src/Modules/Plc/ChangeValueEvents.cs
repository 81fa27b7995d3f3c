/*
 * Threshold-crossing events for a Modbus register, each adding three conditions to a given
 * handler. The current register status must not be zero, the previous value must lie strictly on
 * one side of Threshold, and the current value must lie on the other side or on it.
 * ChangeValueHighToLowEvent describes a downward crossing and ChangeValueLowToHighEvent an upward
 * one. XmlInclude lets the serializer read and write either subclass wherever the abstract base is
 * declared.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    [XmlInclude(typeof(ChangeValueHighToLowEvent))]
    [XmlInclude(typeof(ChangeValueLowToHighEvent))]
    public abstract class ChangeValueEvent
    {
        [XmlAttribute]
        public UInt32 Threshold { get; set; }

        public abstract void IncludeInternal(SwiftElHandler handler);
    }

    public class ChangeValueHighToLowEvent : ChangeValueEvent
    {
        public override void IncludeInternal(SwiftElHandler handler)
        {
            // Requires a non-zero current register status alongside the two value tests below.
            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterCurrentStatus
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = 0
                }
            });

            // The value must be strictly above before and at or below now. With Threshold 100, a
            // move from 120 to 90 matches. A move from 100 to 90 does not, because the previous
            // value was not above 100.
            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterPrevValue
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = Threshold
                }
            });

            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterCurrentValue
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = Threshold
                }
            });
        }
    }

    public class ChangeValueLowToHighEvent : ChangeValueEvent
    {
        public override void IncludeInternal(SwiftElHandler handler)
        {
            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterCurrentStatus
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = 0
                }
            });

            // The value must be strictly below before and at or above now. With Threshold 100, a
            // move from 80 to 100 matches. A move from 100 to 120 does not, because the previous
            // value was not below 100.
            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterPrevValue
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = Threshold
                }
            });

            handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual,
                FirstOperand = new SwiftElParam()
                {
                    Variable = TGlobalVariable.ModbusRegisterCurrentValue
                },
                SecondOperand = new SwiftElParam()
                {
                    ParamValue = Threshold
                }
            });
        }
    }
}
