/*
 * Describes one awaited Modbus TCP read step as six parameter slots. Slot 0 is the table offset, 1
 * the state-bit offset, 2 the pack algorithm, 3 the device ID, 4 the register or coil address and
 * 5 the function code. Typed properties read and write those slots, and each setter calls
 * ResetProperty with its slot index and then raises OnPropertyChanged. SwiftElTcpModbusSlave fills
 * one instance per remote tag from the tag's Offset, StateBitOffset, address, data type and pack
 * algorithm.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.AwaitFunctions
{
    [ElItemLocalization(ElCulture.En, "AwaitModbusTcpSendReadRequest", "")]
    [ElItemLocalization(ElCulture.Ru, "AwaitModbusTcpSendReadRequest", "")]
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [XmlType(TypeName = "AwaitModbusTcpSendReadRequest")]
    public class SwiftElFuncAwaitModbusTcpSendReadRequest : SwiftElAwaitFunc
    {
        /// <summary>
        /// Values are the standard Modbus read function codes; the byte backing lets Function
        /// narrow the stored uint back to one of them.
        /// </summary>
        public enum ModbusFunctionReadCode : byte
        {
            ReadCoils = 0x01,
            ReadDiscreteInputs = 0x02,
            ReadHoldingRegisters = 0x03,
            ReadInputRegisters = 0x04
        }
        /// <summary>
        /// Uses the same await ID and slot count as the write request, and only slot 5 uses
        /// different code ranges (1–4 here, 5–6 there). PackAlgorithm and Function go through their
        /// setters, so the defaults BeUInt16 (5) and ReadHoldingRegisters (3) are actually stored;
        /// the other slots are only registered.
        /// </summary>
        public SwiftElFuncAwaitModbusTcpSendReadRequest() : base(SwiftAwaitFincID.ModbusTcpSendRequest, 6)
        {
            ResetProperty(nameof(Offset), 0, this);
            ResetProperty(nameof(StateBitOffset), 1, this);
            PackAlgorithm = SwiftElPlcTag.EPackAlgorithm.BeUInt16;
            ResetProperty(nameof(DeviceID), 3, this);
            ResetProperty(nameof(Address), 4, this);
            Function = ModbusFunctionReadCode.ReadHoldingRegisters;
        }

        public SwiftElParam Offset
        {
            get => Params[0];
            set { Params[0] = value;
                ResetProperty(nameof(Offset), 0, this);
                OnPropertyChanged(nameof(Offset));
            }
        }

        public SwiftElParam StateBitOffset
        {
            get => Params[1];
            set
            {
                Params[1] = value;
                ResetProperty(nameof(StateBitOffset), 1, this);
                OnPropertyChanged(nameof(StateBitOffset));
            }
        }

        public SwiftElPlcTag.EPackAlgorithm PackAlgorithm
        {
            get => (SwiftElPlcTag.EPackAlgorithm)Params[2].ParamValue.Value;
            set
            {
                Params[2].ParamValue = (uint)value;
                ResetProperty(nameof(PackAlgorithm), 2, this);
                OnPropertyChanged(nameof(PackAlgorithm));
            }
        }

        public SwiftElParam DeviceID
        {
            get => Params[3];
            set { Params[3] = value;
                ResetProperty(nameof(DeviceID), 3, this);
                OnPropertyChanged(nameof(DeviceID));
            }
        }

        public SwiftElParam Address
        {
            get => Params[4];
            set
            {
                Params[4] = value;
                ResetProperty(nameof(Address), 4, this);
                OnPropertyChanged(nameof(Address));
            }
        }

        public ModbusFunctionReadCode Function
        {
            // The stored uint is narrowed to its low 8 bits before the enum cast, so a stored 3u
            // reads back as ReadHoldingRegisters.
            get => (ModbusFunctionReadCode)(byte)Params[5].ParamValue.Value;
            set
            {
                Params[5].ParamValue = (uint)value;
                ResetProperty(nameof(Function), 5, this);
                OnPropertyChanged(nameof(Function));
            }
        }

    }
}
