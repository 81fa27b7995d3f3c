using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Writes a value into the element of a global memory array whose index is in a register:
    /// like the indexed read it first points UserDataBufOffset at the element
    /// (index * element size + array address), then stores the value there.
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Write a value to an element of a Global Array")]
    [ElItemLocalization(ElCulture.Ru, "Записать значение в элемент Глобального Массива")]
    [XmlType(TypeName = "UserDataManaged_VarIdx_Write_Array")]
    public class SwiftElExtFuncWriteArrayVarIdx : SwiftElFuncPackDataUdVariable
    {
        public SwiftElExtFuncWriteArrayVarIdx()
            : base(SwiftExFunID.ValueToUserData)
        {
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Params[2].ParamValue = 0;
            ResetProperty("Value", 2, this);
        }

        [XmlAttribute]
        public TGlobalRWVariable Index { get; set; }

        public SwiftElParam Value
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Value", 2, this);
                OnPropertyChanged("Value");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // The cast throws InvalidCastException unless Variable names a global memory array.
            var operand = (SwiftElGlobalMemoryArray)this.GetConfiguration().GlobalVariables[Variable];

            // These three functions render ahead of this one and run in order on the device:
            // offset = Index register, then times element size, then plus array address. Register
            // value 3, size 4 and address 100 give 112.
            new SwiftElFuncArithmeticWVariable
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                Param = (TGlobalVariable)Index
            }.RenderParameters(stream);

            new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                Param = operand.GetElementSize()
            }.RenderParameters(stream);

            new SwiftElFuncArithmeticWConst
            {
                // The array address is cut to 16 bits for the constant.
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc,
                Param = (ushort)operand.Address
            }.RenderParameters(stream);

            // Parameter 0 reads UserDataBufOffset at run time instead of holding a constant, so
            // the value is written to the computed element. Any earlier contents of
            // UserDataBufOffset are overwritten.
            Params[0].Variable = TGlobalVariable.UserDataBufOffset;
            Params[1].ParamValue = (uint)operand.VariableType;
            base.RenderParameters(stream);
        }
    }
}
