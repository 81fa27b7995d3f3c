/*
 * Emits device code that points the user-data buffer offset at an element of a configured global
 * array, or at a named global variable. The array reader renders three arithmetic steps on
 * UserDataBufOffset before the inherited read: load Index, multiply by the element size, then add
 * the array's address. It then binds parameter 0 to that offset. The reset function writes one
 * constant set of the offset to a variable's address, found by name in the configuration, and
 * checks that name when it changes and on Validate.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions
{
    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Загрузить данные в буфер /или прочитать данные из буфера данных, начиная со смещения,
    /// которое указано значением Переменной или Массива.
    /// Если в качестве смещения указан Массив, тогда в качестве смещения будет высчитан адрес
    /// элемента массива, в соответствии с индексом, который задает параметр Index
    /// </summary>
    /// 
   
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    //
    [XmlType(TypeName = "UserDataManaged_VarIdx_Read_Array")]


    public class SwiftElExtFuncReadArrayVarIdx : global::GALVETIX.Swift.EL.Extentions.UserDataManagement.SwiftElFuncPackDataUdVariable
    {
        /// <summary>
        /// RenderParameters overwrites parameters 0 and 1 before it calls the base, so these zeros
        /// last only until rendering.
        /// </summary>
        public SwiftElExtFuncReadArrayVarIdx() : base(SwiftExFunID.ValueFromUserData)
        {
            // Assigning through the property rather than the field gives the new parameter its
            // owner name and parent.
            Index = new SwiftElParam();
            Params[0].ParamValue = (uint)0;
            Params[1].ParamValue = (uint)0;
            Register = TGlobalRWVariable.UserVariable1;
        }

        SwiftElParam m_index;

        public SwiftElParam Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
                this.m_index.OwnerPropertyName = "Index";
                this.m_index.SetParent(this);
                OnPropertyChanged("Index");
            }
        }

        [XmlAttribute("Register")]
        public TGlobalRWVariable Register
        {
            // The byte cast keeps only the low 8 bits, so the register travels in one byte of the
            // parameter.
            get { return (TGlobalRWVariable)(byte)Params[2].ParamValue; }
            set { Params[2].ParamValue = (uint)(byte)value; OnPropertyChanged("Register"); }
        }

        public override void RenderParameters(Stream stream)
        {
            // The configured entry is cast to the array type, so Variable must name an array in
            // the configuration for rendering to proceed.
            var globalVariable = (Extentions.UserDataManagement.SwiftElGlobalMemoryArray)
                ElParentExtentions.GetConfiguration(this).GlobalVariables[Variable];

            //Offset <= Index
            var addVarStartAddress = new SwiftElFuncArithmeticEx()
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Set,
                Param = Index
            };

            // Only this helper is parented before rendering; its Param is the Index object. The
            // two constant helpers below render without a parent.
            addVarStartAddress.SetParent(this);
            addVarStartAddress.RenderParameters(stream);

            //Multiply element size
            var funcMul = new SwiftElFuncArithmeticWConst()
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                Param = globalVariable.GetElementSize(),
            };
            // Example: with Index 3 and an element size of 4, UserDataBufOffset holds 12 after
            // this step.
            funcMul.RenderParameters(stream);

            //Finally
            var funcInc = new SwiftElFuncArithmeticWConst()
            {
                Variable = TGlobalRWVariable.UserDataBufOffset,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc,
                Param = (UInt16)globalVariable.Address,
            };
            // Continuing the example, an array at address 100 gives a final offset of 112, the
            // address of element 3. The address is cut to 16 bits first.
            funcInc.RenderParameters(stream);

            // These lines change the function's own parameters at render time and must run before
            // the base call that writes them. After rendering, parameter 0 stays bound to
            // UserDataBufOffset and parameter 1 holds the array's VariableType.
            Params[0].Variable = TGlobalVariable.UserDataBufOffset;
            Params[1].ParamValue = (uint)globalVariable.VariableType;

            //Base method
            base.RenderParameters(stream);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Установить смещение 'User data buffer' на адрес переменной
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En,
      "Set the 'User data buffer' offset to the address of the variable")]
    [ElItemLocalization(ElCulture.Ru,
      "Установить смещение 'User data buffer' на адрес переменной")]
    //
    [XmlType(TypeName = "UserDataManaged_Reset_Stream")]
    public class SwiftElExtFuncResetStream : SwiftElFunction
    {
        public SwiftElExtFuncResetStream() : base(SwiftFunID.Arithmetic) {}

        string m_variable;

        [XmlAttribute]
        public string Variable
        {
            get { return m_variable; }
            // Assigning the same name again does nothing. A new name is stored, announced, and
            // checked against the configuration straight away.
            set { if (m_variable != value) { m_variable = value; OnPropertyChanged("Variable"); OnValidated(ValidatePropVariableName()); } }
        }

        public override void RenderParameters(Stream stream)
        {
            // The name is looked up only at render time, so it must resolve in the configuration
            // this function belongs to when the code is produced.
            var variable = ElParentExtentions.GetConfiguration(this).GlobalVariables[Variable];

            //WConst 'User data buffer' <= Variable.Address
            stream.WriteByte((byte)((byte)FunID | 0x20));
            // The operand byte is UserDataBufOffset with the Set action (0) in the top 3 bits; the
            // 0x20 flag on the id marks the constant form.
            stream.WriteByte((byte)TGlobalRWVariable.UserDataBufOffset);
            // The (UInt16) cast keeps only the low 16 bits of the address before packing.
            Backbone.SwiftFormatter.PackU32var(stream, (uint)(UInt16)variable.Address);
        }

        private ValidationInfo ValidatePropVariableName()
        {
            SwiftElConfiguration config;
            // A missing configuration is reported as it is; otherwise the global variable list
            // checks the name. Either failure is wrapped under the Variable property, and only
            // when both pass does a plain success come back.
            ValidationInfo validationInfo = ElParentExtentions.TryGetConfiguration(this, out config);
            if (validationInfo.IsValidly)
            {
                validationInfo = config.GlobalVariables.ValidateReference(Variable);
                if (validationInfo.IsValidly)
                {
                    return new ValidationPropertyInfo("Variable", ValidationResults.Success, null);
                }
            }
            return new ValidationPropertyInfo("Variable", validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo validationInfo = base.Validate();
            validationInfo.NestedValidation(ValidatePropVariableName());
            return validationInfo;
        }
    }
}
