/*
 * Defines four writers that load values into a data buffer: two use the transmit buffer
 * (ValueToTxData) and two use the user-data buffer (ValueToUserData). In each pair, the fixed form
 * exposes parameter 0 as an Offset property that is validated as a buffer offset. The stream form
 * instead binds parameter 0 to the buffer's global offset variable, TxBufOffset or
 * UserDataBufOffset.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Linq;
using System.Xml.Serialization;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions
{
    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Загрузить в буфер данных, начиная с указанного смещения
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En,
      "Load in the data buffer, starting at the specified offset")]
    [ElItemLocalization(ElCulture.Ru,
      "Загрузить в буфер данных, начиная с указанного смещения")]
    //
    [XmlType(TypeName = "TxData_Write")]
    public class SwiftElFuncToTxData : SwiftElFuncPackData
    {
        public SwiftElFuncToTxData()
            : base(SwiftExFunID.ValueToTxData)
        {
            ResetProperty("Offset", 0, this);
        }

        public SwiftElParam Offset
        {
            get { return Params[0]; }
            // After replacing Params[0], the setter makes the same ResetProperty call as the
            // constructor, so a parameter set later is handled like the one present at
            // construction.
            set { Params[0] = value; ResetProperty("Offset", 0, this); OnPropertyChanged("Offset"); }
        }

        internal protected override void OnValidated(ValidationInfo validationInfo)
        {
            // The check is skipped when Offset or its value is null, so only an offset that has a
            // value is range-checked. The result is nested into the running validation before the
            // base adds its own.
            if (Offset?.ParamValue != null)
                validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset(
                    "Offset", (int)Offset.ParamValue));

            base.OnValidated(validationInfo);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Загрузить в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En,
      "Load in the stream buffer data from the current offset, with automatic change offset")]
    [ElItemLocalization(ElCulture.Ru,
      "Загрузить в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения")]
    //
    [XmlType(TypeName = "TxDataStream_Write")]
    public class SwiftElFuncToTxDataStream : SwiftElFuncPackData
    {
        public SwiftElFuncToTxDataStream()
            : base(SwiftExFunID.ValueToTxData)
        {
            // There is no Offset property here because the offset comes from TxBufOffset, so there
            // is no constant to range-check.
            Params[0].Variable = GlobalVariable.TGlobalVariable.TxBufOffset;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Загрузить в буфер данных, начиная с указанного смещения
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En,
      "Load in the data buffer, starting at the specified offset")]
    [ElItemLocalization(ElCulture.Ru,
      "Загрузить в буфер данных, начиная с указанного смещения")]
    //
    [XmlType(TypeName = "UserData_Write")]
    public class SwiftElFuncToUserData : SwiftElFuncPackData
    {
        public SwiftElFuncToUserData()
            : base(SwiftExFunID.ValueToUserData)
        {
            ResetProperty("Offset", 0, this);
        }

        public SwiftElParam Offset
        {
            get { return Params[0]; }
            // Same setter as the TxData writer: replace the slot, run ResetProperty again, then
            // notify.
            set { Params[0] = value; ResetProperty("Offset", 0, this); OnPropertyChanged("Offset"); }
        }

        internal protected override void OnValidated(ValidationInfo validationInfo)
        {
            // Same check as the TxData writer, using ValidatePropBufOffset, which the PackData
            // array readers also use.
            if (Offset?.ParamValue != null)
                validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset(
                    "Offset", (int)Offset.ParamValue));

            base.OnValidated(validationInfo);
        }
    }

    ////////////////////////////////////////////////////////////////////////////////
    ///
    /// <summary>
    /// Загрузить в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения
    /// </summary>
    /// 
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En,
      "Load in the stream buffer data from the current offset, with automatic change offset")]
    [ElItemLocalization(ElCulture.Ru,
      "Загрузить в поток буфера данных, начиная с текущего смещения, с автоматическим изменением смещения")]
    //
    [XmlType(TypeName = "UserDataStream_Write")]
    public class SwiftElFuncToUserDataStream : SwiftElFuncPackData
    {
        public SwiftElFuncToUserDataStream()
            : base(SwiftExFunID.ValueToUserData)
        {
            // Binds the offset to UserDataBufOffset, which the UserDataManaged functions can point
            // at a variable or array element before this write.
            Params[0].Variable = GlobalVariable.TGlobalVariable.UserDataBufOffset;
        }
    }
}
