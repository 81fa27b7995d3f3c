/*
 * Builds an extended-function step that copies a block of global memory into the transmit buffer,
 * described by four slots. Slot 0 is the transmit-buffer offset, slot 2 the length and slot 3 the
 * global-memory offset. Slot 1 gets a fixed value and has no property. By default the buffer
 * offset is bound to the TxBufOffset global variable rather than to a constant.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    [ElItemLocalization(ElCulture.En,
        "Copy the data from the GlobalMemory to the transmit buffer, starting at the current offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Скопировать данные из GlobalMemory в буфер передачи, начиная с указанного смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [XmlType(TypeName = "CopyGlobalMemoryArrayToTxDataBuf")]
    public class SwiftElFuncCopyGlobalMemoryArrayToTxDataBuf : SwiftElFincEx
    {
        public SwiftElFuncCopyGlobalMemoryArrayToTxDataBuf()
            : base(SwiftExFunID.ValueToTxData, 4)
        {
            // This assigns through the param object returned by the getter, so the TxBufOffset
            // setter is bypassed. No change notification is raised, and slot 0 is not passed to
            // ResetProperty in this constructor.
            TxBufOffset.Variable = TGlobalVariable.TxBufOffset;
            // Slot 1 is fixed here and not exposed; the Rx copy function sets the same value in
            // the same slot.
            Params[1].ParamValue = 26;

            ResetProperty(nameof(Length), 2, this);
            ResetProperty(nameof(GlobalMemoryOffset), 3, this);
        }

        public SwiftElParam TxBufOffset
        {
            get => Params[0];
            set
            {
                Params[0] = value;
                ResetProperty(nameof(TxBufOffset), 0, this);
                OnPropertyChanged(nameof(TxBufOffset));
            }
        }

        public SwiftElParam GlobalMemoryOffset
        {
            get => Params[3];
            set
            {
                Params[3] = value;
                ResetProperty(nameof(GlobalMemoryOffset), 3, this);
                OnPropertyChanged(nameof(GlobalMemoryOffset));
            }
        }

        public SwiftElParam Length
        {
            get => Params[2];
            set
            {
                Params[2] = value;
                ResetProperty(nameof(Length), 2, this);
                OnPropertyChanged(nameof(Length));
            }
        }
    }
}
