/*
 * Builds an extended-function step that copies a block from the receive buffer into global memory,
 * described by four slots. Slot 0 is the global-memory offset, slot 2 the length and slot 3 the
 * receive-buffer offset. Compared with the Tx copy, the two offsets trade slots, so the
 * global-memory offset comes first here. Slot 1 is fixed and has no property.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    [ElItemLocalization(ElCulture.En,
        "Copy the data from the receive buffer to the GlobalMemory, starting at the current offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Скопировать данные из буфера приема в GlobalMemory, начиная с указанного смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [XmlType(TypeName = "CopyRxDataToGlobalMemoryArray")]
    public class SwiftElFuncCopyRxDataToGlobalMemoryArray : SwiftElFincEx
    {
        public SwiftElFuncCopyRxDataToGlobalMemoryArray()
            : base(SwiftExFunID.ValueToUserData, 4)
        {
            ResetProperty(nameof(GlobalMemoryOffset), 0, this);
            // This is the same fixed value in slot 1 as in the Tx copy function, and no property
            // can change it.
            Params[1].ParamValue = 26;
            ResetProperty(nameof(Length), 2, this);

            // Binds the source offset to the RxBufOffset global variable by changing the param
            // object directly. No setter, ResetProperty call or change notification runs for slot
            // 3.
            RxBufOffset.Variable = TGlobalVariable.RxBufOffset;
        }

        public SwiftElParam RxBufOffset
        {
            get => Params[3];
            set
            {
                Params[3] = value;
                ResetProperty(nameof(RxBufOffset), 3, this);
                OnPropertyChanged(nameof(RxBufOffset));
            }
        }

        public SwiftElParam GlobalMemoryOffset
        {
            get => Params[0];
            set
            {
                Params[0] = value;
                ResetProperty(nameof(GlobalMemoryOffset), 0, this);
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
