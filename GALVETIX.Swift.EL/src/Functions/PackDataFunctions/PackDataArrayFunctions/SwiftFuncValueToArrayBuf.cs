using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions
{
    /// \brief [en] Load the value in the data buffer, starting at the specified offset
    /// \brief [ru] Загрузить значение в буфер данных, начиная с указанного смещения
    [ElItemLocalization(ElCulture.En, "Load the value in the data buffer, starting at the specified offset", "")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить значение в буфер данных, начиная с указанного смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TxData_Write_Value")]
    public class SwiftElFuncValueToTxData : SwiftElFuncPackDataArrayBase
    {
        [XmlAttribute]
        public uint Value
        {
            // The value lives in Params[2]; the array base is expected to supply the buffer offset
            // through its other parameters.
            get { return Params[2].ParamValue.Value; }
            set
            {
                Params[2].ParamValue = value;
                OnPropertyChanged("Value");
            }
        }


        public SwiftElFuncValueToTxData() : base(SwiftElFincEx.SwiftExFunID.ValueToTxData)
        {
            // Sets Params[2] so that Value has a defined reading from construction on.
            Value = 0;
        }
    }

    /// \brief [en] Load the value in the data buffer, starting at the specified offset
    /// \brief [ru] Загрузить значение в буфер данных, начиная с указанного смещения
    [ElItemLocalization(ElCulture.En, "Load the value in the data buffer, starting at the specified offset", "")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить значение в буфер данных, начиная с указанного смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "UserData_Write_Value")]
    public class SwiftElFuncValueToUserData : SwiftElFuncPackDataArrayBase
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


        public SwiftElFuncValueToUserData() : base(SwiftElFincEx.SwiftExFunID.ValueToUserData)
        {
            // Sets Params[2] so that Value has a defined reading from construction on.
            Value = 0;
        }
    }

    /// <summary>
    /// \brief [en] Load the value of a Global Variable in the data buffer, starting at the specified offset
    /// \brief [ru] Загрузить значение Глобальной Переменной в буфер данных, начиная с указанного смещения
    /// </summary>
    [ElItemLocalization(ElCulture.En,
        "Load the value of a Global Variable in the data buffer, starting at the specified offset", "")]
    [ElItemLocalization(ElCulture.Ru,
        "Загрузить значение Глобальной Переменной в буфер данных, начиная с указанного смещения", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [XmlType(TypeName = "TxData_Write_Variable")]
    public class SwiftElFuncVariableToTxData : SwiftElFuncPackDataArrayBase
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


        public SwiftElFuncVariableToTxData() : base(SwiftElFincEx.SwiftExFunID.ValueToTxData)
        {
            // Sets Params[2] so that Variable has a defined reading from construction on.
            Variable = GlobalVariable.TGlobalVariable.UserVariable1;
        }
    }
}
