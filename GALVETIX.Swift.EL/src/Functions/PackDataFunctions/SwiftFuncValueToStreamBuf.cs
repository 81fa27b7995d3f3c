using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions
{
    /// \brief [en] Load the value in the stream buffer data from the current offset, with automatic change offset
    /// \brief [ru] Загрузить значение в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    [ElItemLocalization(ElCulture.En,
        "Load the value in the stream buffer data from the current offset, with automatic change offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Загрузить значение в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TxDataStream_Write_Value")]
    public class SwiftElFuncValueToTxDataStream : SwiftElFuncPackDataBase
    {
        [XmlAttribute]
        public uint Value
        {
            // Params[2] holds the value being written; reading it throws if ParamValue has no
            // value, which the constructor prevents by setting Value.
            get { return Params[2].ParamValue.Value; }
            set
            {
                Params[2].ParamValue = value;
                OnPropertyChanged("Value");
            }
        }


        public SwiftElFuncValueToTxDataStream() : base(SwiftElFincEx.SwiftExFunID.ValueToTxData)
        {
            // Slot 0 is bound to the transmit buffer offset variable, so the write starts at the
            // current offset.
            Params[0].Variable = GlobalVariable.TGlobalVariable.TxBufOffset;
            // Sets Params[2] so that Value has a defined reading from construction on.
            Value = 0;
        }
    }

    /// <summary>
    /// \brief [en] Load the value in the stream buffer data from the current offset, with automatic change offset
    /// \brief [ru] Загрузить значение в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    /// </summary>
    [ElItemLocalization(ElCulture.En,
        "Load the value in the stream buffer data from the current offset, with automatic change offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Загрузить значение в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "UserDataStream_Write_Value")]
    public class SwiftElFuncValueToUserDataStream : SwiftElFuncPackDataBase
    {
        [XmlAttribute]
        public uint Value
        {
            get { return Params[2].ParamValue.Value; }
            set
            {
                Params[2].ParamValue = value;
                OnPropertyChanged("Value");
            }
        }

        public SwiftElFuncValueToUserDataStream() : base(SwiftElFincEx.SwiftExFunID.ValueToUserData)
        {
            // Slot 0 is bound to the user data buffer offset variable, so the write starts at the
            // current offset there.
            Params[0].Variable = GlobalVariable.TGlobalVariable.UserDataBufOffset;
            Value = 0;
        }
    }

    /// <summary>
    /// \brief [en] Upload a global variable in the stream buffer data from the current offset, with automatic change offset
    /// \brief [ru] Загрузить значение Глобальной Переменной в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    /// </summary>
    [ElItemLocalization(ElCulture.En,
        "Upload a global variable in the stream buffer data from the current offset, with automatic change offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Загрузить значение Глобальной Переменной в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TxDataStream_Write_Variable")]
    public class SwiftElFuncVariableToTxDataStream : SwiftElFuncPackDataBase
    {
        [XmlAttribute]
        public GlobalVariable.TGlobalVariable Variable
        {
            // Params[2] holds a variable ID here instead of a constant; reading it throws if
            // Variable has no value.
            get { return Params[2].Variable.Value; }
            set
            {
                Params[2].Variable = value;
                OnPropertyChanged("Variable");
            }
        }


        public SwiftElFuncVariableToTxDataStream() : base(SwiftElFincEx.SwiftExFunID.ValueToTxData)
        {
            Params[0].Variable = GlobalVariable.TGlobalVariable.TxBufOffset;
            // Sets Params[2] so that Variable has a defined reading from construction on.
            Variable = GlobalVariable.TGlobalVariable.UserVariable1;
        }
    }

    /// <summary>
    /// \brief [en]  Load a Global Variable in the stream buffer data from the current offset, with automatic change offset
    /// \brief [ru] Загрузить значение Глобальной Переменной в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    /// </summary>
    [ElItemLocalization(ElCulture.En,
        "Load a Global Variable in the stream buffer data from the current offset, with automatic change offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Загрузить значение Глобальной Переменной в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "UserDataStream_Write_Variable")]
    public class SwiftElFuncVariableToUserDataStream : SwiftElFuncPackDataBase
    {
        [XmlAttribute]
        public GlobalVariable.TGlobalVariable Variable
        {
            get { return Params[2].Variable.Value; }
            set
            {
                Params[2].Variable = value;
                OnPropertyChanged("Variable");
            }
        }

        public SwiftElFuncVariableToUserDataStream() : base(SwiftElFincEx.SwiftExFunID.ValueToUserData)
        {
            Params[0].Variable = GlobalVariable.TGlobalVariable.UserDataBufOffset;
            // Sets Params[2] so that Variable has a defined reading from construction on.
            Variable = GlobalVariable.TGlobalVariable.UserVariable1;
        }
    }
}
