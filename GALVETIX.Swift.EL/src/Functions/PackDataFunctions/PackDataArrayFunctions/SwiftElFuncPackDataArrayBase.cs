/*
 * Adds a buffer offset, held in parameter 0, to the PackData functions. It also defines two
 * readers that copy buffer data into a global variable: one reads the received-data buffer and one
 * reads the user-data buffer. The offset is checked at three points: when it is set, when the
 * OnValidated hook runs, and when Validate runs for the whole object. Each reader keeps its target
 * variable in parameter 2, and the shared base keeps the algorithm in parameter 1.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects.Validation;
using System;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions
{
    ////////////////////////////////////////////////////////////////////////////////
    public abstract class SwiftElFuncPackDataArrayBase : SwiftElFuncPackDataBase
    {
        [XmlAttribute]
        public UInt16 BufOffset
        {
            // The slot stores a uint, and this property exposes only its low 16 bits, which is all
            // the setter can ever write.
            get { return (UInt16)Params[0].ParamValue; }
            set
            {
                Params[0].ParamValue = (uint)value;
                // The value is stored and announced before it is validated, so a rejected offset
                // still remains in the parameter.
                OnPropertyChanged("BufOffset");
                OnValidated(SwiftElValidationHelper.ValidatePropBufOffset("BufOffset", value));
            }
        }

        internal protected override void OnValidated(ValidationInfo validationInfo)
        {
            // Adds the offset check to whatever validation is already running before passing it
            // on, so any validation that goes through this hook also covers BufOffset.
            validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset(
                "BufOffset", this.BufOffset));

            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            // Starting from the base result keeps its earlier findings, and the offset check is
            // then appended to them.
            ValidationObjectInfo validationInfo = base.Validate();

            validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset(
                "BufOffset", this.BufOffset));

            return validationInfo;
        }
        
        protected SwiftElFuncPackDataArrayBase(SwiftExFunID FunSubID) : base(FunSubID)
        {
            // Runs after the base constructor has set Algorithm. Assigning through the property
            // also raises a change notification and validation for the default offset.
            BufOffset = 0;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Прочитать данные буфера и записать в Глобальную Переменную
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En,
      "Read data buffer and write in the Global Variable")]
    [ElItemLocalization(ElCulture.Ru,
      "Прочитать данные буфера и записать в Глобальную Переменную")]
    //
    [XmlType(TypeName = "RxData_Read_Variable")]
    public class SwiftElFuncValueFromRxData : SwiftElFuncPackDataArrayBase
    {
        public SwiftElFuncValueFromRxData() : base(SwiftExFunID.ValueFromRxData)
        {
            Variable = TGlobalVariable.UserVariable1;
        }

        [XmlAttribute]
        public TGlobalVariable Variable
        {
            get { return (TGlobalVariable)(int)Params[2].ParamValue; }
            // Converting enum to int to uint keeps the value's bits, so the getter's reverse casts
            // return the same member.
            set { Params[2].ParamValue = (uint)(int)value; OnPropertyChanged("Variable"); }
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Прочитать данные буфера и записать в Глобальную Переменную
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En,
      "Read data buffer and write in the Global Variable")]
    [ElItemLocalization(ElCulture.Ru,
      "Прочитать данные буфера и записать в Глобальную Переменную")]
    //
    [XmlType(TypeName = "UserData_Read_Variable")]
    public class SwiftElFuncValueFromUserData : SwiftElFuncPackDataArrayBase
    {
        public SwiftElFuncValueFromUserData() : base(SwiftExFunID.ValueFromUserData)
        {
            Variable = TGlobalVariable.UserVariable1;
            BufOffset = 0;
        }

        [XmlAttribute]
        public TGlobalVariable Variable
        {
            get { return (TGlobalVariable)(int)Params[2].ParamValue; }
            set { Params[2].ParamValue = (uint)(int)value; OnPropertyChanged("Variable"); }
        }
    }
}
