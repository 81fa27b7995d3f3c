using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Properties;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions
{
    /// <summary>
    /// <para/>Specifies  the function ElEx. ReAllocTxData - allocates a memory buffer for printing TxData.
    /// <para/>Usage on EN: SwiftElFuncResizeDataBuf
    /// <para/>Применение СЯЕя: SwiftElFuncResizeDataBuf
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Recreate the data buffer to the specified length", "")]
    [ElItemLocalization(ElCulture.Ru, "Пересоздать буфер данных с указанной длиной", "")]
    [XmlType(TypeName = "TxData_ReAllocate")]
    public class SwiftElFuncResizeDataBuf : SwiftElFincEx
    {
        /// <summary>
        /// <para/>Creates a new instance of SwiftElFuncResizeDataBuf class.
        /// <para/>Usage on EN: new SwiftElFuncResizeDataBuf()
        /// <para/>Применение СЯЕя: new SwiftElFuncResizeDataBuf()
        /// </summary>
        public SwiftElFuncResizeDataBuf()
            : base(SwiftExFunID.ResizeTxBuf, 1)
        {
            // Binding must happen before the default is assigned. The setter then re-binds the
            // replacement parameter.
            ResetProperty("NewDataLenght", 0, this);
            // The default length is the global TxBufOffset variable, assigned through an implicit
            // conversion to SwiftElParam.
            NewDataLenght = TGlobalVariable.TxBufOffset;

        }

        /// <summary>
        /// <para/>Specifies the length of the array.
        /// <para/>Usage on EN: SwiftElFuncResizeDataBuf.NewDataLenght
        /// <para/>Применение СЯЕя: SwiftElFuncResizeDataBuf.NewDataLenght
        /// </summary>
        public SwiftElParam NewDataLenght
        {
            get
            {
                return this.Params[0];
            }
            set
            {
                this.Params[0] = value;
                ResetProperty("NewDataLenght", 0, this);
                OnPropertyChanged("NewDataLenght");
            }
        }

        /// <summary>
        /// The range check is added to each validation event when the length is a literal value.
        /// </summary>
        protected override internal void OnValidated(ValidationInfo validationInfo)
        {

            if (NewDataLenght != null && NewDataLenght.ParamValue != null)
            {
                validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("NewDataLenght", (int)NewDataLenght.ParamValue.Value));
            }
            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo validationResult = base.Validate();
            // Unlike OnValidated, this does not guard against a null NewDataLenght.
            if (NewDataLenght.ParamValue != null)
            {
                validationResult.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("NewDataLenght", (int)NewDataLenght.ParamValue.Value));
            }
                
            return validationResult;
        }

    }
}
