/*
 * Describes one awaited Modbus TCP write step with the same six-slot layout as the read request:
 * offset, state-bit offset, pack algorithm, device ID, address and function code. Each typed
 * property maps to one slot, and each setter registers its slot with ResetProperty and raises
 * OnPropertyChanged. SwiftElTcpModbusSlave adds one of these before the read of every settable
 * tag. It takes the offset from the tag's SetTableOffset and the state bit from SetBitOffset, not
 * from the read-side offsets.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Modules.Plc;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.AwaitFunctions
{
    [ElItemLocalization(ElCulture.En, "AwaitModbusTcpSendWriteRequest", "")]
    [ElItemLocalization(ElCulture.Ru, "AwaitModbusTcpSendWriteRequest", "")]
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [XmlType(TypeName = "AwaitModbusTcpSendWriteRequest")]
    public class SwiftElFuncAwaitModbusTcpSendWriteRequest : SwiftElAwaitFunc
    {
        /// <summary>
        /// Standard Modbus single-item write codes; SwiftElTcpModbusSlave picks WriteSingleRegister
        /// for holding registers and WriteSingleCoil for every other data type.
        /// </summary>
        public enum ModbusFunctionWriteCode : byte
        {
            WriteSingleCoil = 0x05,
            WriteSingleRegister = 0x06,
        }
        /// <summary>
        /// The await ID and parameter count match the read request, so the function code in slot 5
        /// is what separates a write from a read. The defaults stored here are BeUInt16 (5) and
        /// WriteSingleRegister (6).
        /// </summary>
        public SwiftElFuncAwaitModbusTcpSendWriteRequest() : base(SwiftAwaitFincID.ModbusTcpSendRequest, 6)
        {
            ResetProperty(nameof(Offset), 0, this);
            ResetProperty(nameof(StateBitOffset), 1, this);
            PackAlgorithm = SwiftElPlcTag.EPackAlgorithm.BeUInt16;
            ResetProperty(nameof(DeviceID), 3, this);
            ResetProperty(nameof(Address), 4, this);
            Function = ModbusFunctionWriteCode.WriteSingleRegister;
        }

        public SwiftElParam Offset
        {
            get => Params[0];
            set
            {
                Params[0] = value;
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
            set
            {
                Params[3] = value;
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

        public ModbusFunctionWriteCode Function
        {
            // The value is narrowed through byte before the enum cast, so a stored 6u reads as
            // WriteSingleRegister. A value outside 5–6 yields an unnamed enum value rather than an
            // exception.
            get => (ModbusFunctionWriteCode)(byte)Params[5].ParamValue.Value;
            set
            {
                Params[5].ParamValue = (uint)value;
                ResetProperty(nameof(Function), 5, this);
                OnPropertyChanged(nameof(Function));
            }
        }
    }
}
