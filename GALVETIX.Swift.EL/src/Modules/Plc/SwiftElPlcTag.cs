/*
 * Base for a PLC register or coil mirrored over Modbus. It holds the Modbus address, the pack
 * algorithm that fixes the value's byte size, and internal offsets that SwiftElTcpModbusSlave
 * copies into its read and write requests. Subclasses decide Settable and may override DataType
 * and PackAlgorithm. GetHandlers optionally builds one handler that sets ModbusTableNeedSync when
 * the current and previous register status compare as chosen by SyncIfStatusEvent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    [XmlInclude(typeof(SwiftElPlcNumberTag))]
    [XmlInclude(typeof(SwiftElPlcBoolTag))]
    public abstract class SwiftElPlcTag
    {
        /// <summary>
        /// The numeric values are reused as logical condition IDs in GetHandlers, so each member
        /// other than None must keep matching a SwiftLogicalConditionID value.
        /// </summary>
        public enum StatusEventCondition
        {
            None = 0,
            LossOfValue = 37,
            FindingTheValue = 36,
            ChangeStatus = 33
        }

        public enum EPackAlgorithm
        {
            BeUInt32 = 3,
            BeUInt16 = 5,
            Byte = 6,
            LeUInt32 = 7,
            LeUInt16 = 9,
            Bit = 27,
        }


        [XmlIgnore]
        public abstract bool Settable { get; }

        [XmlIgnore]
        public virtual ModbusDataTypes DataType { get; set; }

        [XmlIgnore]
        public virtual EPackAlgorithm PackAlgorithm { get; }

        [XmlIgnore]
        public uint SizeOf
        {
            get
            {
                // Any value outside the listed members falls to 4 bytes, including the 0 that the
                // base PackAlgorithm returns unless it is overridden. Bit counts as one whole
                // byte.
                switch (PackAlgorithm)
                {
                    case EPackAlgorithm.Byte:
                        return 1;
                    case EPackAlgorithm.BeUInt16:
                    case EPackAlgorithm.LeUInt16:
                        return 2;
                    case EPackAlgorithm.BeUInt32:
                    case EPackAlgorithm.LeUInt32:
                        return 4;
                    case EPackAlgorithm.Bit:
                        return 1;
                    default:
                        return 4;
                }
            }
        }

        [XmlAttribute]
        public UInt16 Address { get; set; }

        /// <summary>
        /// Offset and StateBitOffset feed the read request; SetTableOffset and SetBitOffset feed
        /// the write request built for settable tags.
        /// </summary>
        internal uint Offset { get; set; }

        internal uint SetTableOffset { get; set; }

        internal uint SetBitOffset { get; set; }

        internal uint StateBitOffset { get; set; }

        public override string ToString()
        {
            return String.Format("Tag: {0}:{1}", DataType, Address);
        }

        [XmlElement]
        public StatusEventCondition SyncIfStatusEvent { get; set; }

        internal virtual List<SwiftElHandler> GetHandlers()
        {
            var handlersList = new List<SwiftElHandler>();

            // With None the list stays empty and no handler is produced.
            if (SyncIfStatusEvent != StatusEventCondition.None)
            {
                var handler = new SwiftElHandler()
                {
                    Name = string.Format("Tag {0} {1} SyncIfChangeStatusHandler", DataType, Address)
                };

                // The byte cast turns SyncIfStatusEvent directly into the comparison applied to
                // the current status versus the previous status.
                handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical()
                {
                    Operation = (SwiftElConditionBaseLogical.SwiftLogicalConditionID) (byte) SyncIfStatusEvent,

                    FirstOperand = new SwiftElParam()
                    {
                        Variable = TGlobalVariable.ModbusRegisterCurrentStatus
                    },
                    SecondOperand = new SwiftElParam()
                    {
                        Variable = TGlobalVariable.ModbusRegisterPrevStatus
                    }
                });

                handler.SwiftFuns.Add(new SwiftElExtFuncSetVariable()
                {
                    Variable = "ModbusTableNeedSync",
                    Value = 1
                });

                handlersList.Add(handler);
            }

            return handlersList;
        }
    }
}
