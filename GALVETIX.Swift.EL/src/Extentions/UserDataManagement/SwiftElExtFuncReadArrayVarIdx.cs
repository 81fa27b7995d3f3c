/*
 * Reads one element of a user-memory array at an index held in a global read/write variable.
 * RenderParameters looks up the array's configuration by Variable and emits three arithmetic
 * commands that build the byte offset in UserDataBufOffset. It then fills parameter slots 0 and 1
 * and hands off to the base read. Register is stored in parameter slot 2.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config.Functions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Read data from user memory array using dynamic index
    /// </summary>
    [XmlType(TypeName = "UserDataManaged_VarIdx_Read_Array")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    public class SwiftElExtFuncReadArrayVarIdx : SwiftElFuncPackDataUdVariable
    {
        /// <summary>
        /// Held in a field rather than a parameter slot, and read only in RenderParameters, where
        /// it seeds the offset.
        /// </summary>
        private TGlobalRWVariable m_index;

        /// <summary>
        /// Slots 0 and 1 are only placeholders here; RenderParameters overwrites both.
        /// </summary>
        public SwiftElExtFuncReadArrayVarIdx()
            : base(SwiftElFincEx.SwiftExFunID.ValueFromUserData)
        {
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            // Setting Register through the property fills slot 2 at construction, so the getter
            // always finds a value to cast.
            Register = TGlobalRWVariable.UserVariable1;
        }

        [XmlAttribute]
        public TGlobalRWVariable Index
        {
            get { return m_index; }
            set
            {
                m_index = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute("Register")]
        public TGlobalRWVariable Register
        {
            // The slot holds a raw uint that is cast back to the enum.
            get { return (TGlobalRWVariable)Params[2].ParamValue.Value; }
            set
            {
                Params[2].ParamValue = (uint)value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This emits four commands: offset = Index, offset *= element size, offset += array
        /// address, then the base read at that offset. For example, Index 3, element size 4 and
        /// address 100 give offset 112.
        /// </summary>
        public override void RenderParameters(System.IO.Stream stream)
        {
            // 1. Compute offset
            var operand = (SwiftElGlobalMemoryArray)this.GetConfiguration().GlobalVariables[Variable];

            // The set must come first because it discards any earlier value in UserDataBufOffset.
            // Multiplying or adding before it would work on a stale offset.
            new SwiftElFuncArithmeticWVariable
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                Param = (TGlobalVariable)Index
            }
            .RenderParameters(stream);

            new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                Param = operand.GetElementSize()
            }
            .RenderParameters(stream);

            // The cast to ushort keeps only the low 16 bits of the array address.
            new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc,
                Param = (ushort)operand.Address
            }
            .RenderParameters(stream);

            // 2. Read value
            Params[0].Variable = TGlobalVariable.UserDataBufOffset;
            // Slot 0 now names the offset variable and slot 1 the element type. These replace the
            // constructor placeholders just before the base class renders the slots.
            Params[1].ParamValue = (uint)operand.VariableType;
            base.RenderParameters(stream);
        }
    }
}
