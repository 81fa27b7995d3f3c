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
    /// <para/>Specifies the function ElEx. AllocTxData - allocates a memory buffer for printing TxData.
    /// <para/>Usage on EN: SwiftElFuncAllocDataBuf
    /// <para/>Применение СЯЕя: SwiftElFuncAllocDataBuf
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Create a data buffer with a specified length", "")]
    [ElItemLocalization(ElCulture.Ru, "Создать буфер данных с указанной длиной", "")]
    [XmlType(TypeName = "TxData_Allocate")]
    public class SwiftElFuncAllocDataBuf : SwiftElFincEx
    {
        /// <summary>
        /// <para/>Creates a new instance of SwiftElFuncAllocDataBuf class.
        /// <para/>Usage on EN: new SwiftElFuncAllocDataBuf()
        /// <para/>Применение СЯЕя: new SwiftElFuncAllocDataBuf()
        /// </summary>
        public SwiftElFuncAllocDataBuf()
            : base(SwiftExFunID.AllocTxBuf, 1)
        {
            // Binds slot 0 to the BufLenght name. No default length is set here.
            ResetProperty("BufLenght", 0, this);
        }

        /// <summary>
        /// <para/>Specifies the length of the array.
        /// <para/>Usage on EN: SwiftElFuncAllocDataBuf.BufLenght
        /// <para/>Применение СЯЕя: SwiftElFuncAllocDataBuf.BufLenght
        /// </summary>
        public SwiftElParam BufLenght
        {
            get
            {
                return this.Params[0];
            }
            set
            {
                this.Params[0] = value;
                ResetProperty("BufLenght", 0, this);
                OnPropertyChanged("BufLenght");
            }
        }

        /// <summary>
        /// The length range check is applied to every validation event that passes through this
        /// object, in addition to the check in Validate.
        /// </summary>
        protected override internal void OnValidated(ValidationInfo validationInfo)
        {

            if (BufLenght != null && BufLenght.ParamValue != null)
            {
                validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("BufLenght", (int)BufLenght.ParamValue.Value));
            }
            base.OnValidated(validationInfo);
        }

        public override ValidationObjectInfo Validate()
        {
            ValidationObjectInfo validationResult = base.Validate();
            // Unlike OnValidated, this does not guard against a null BufLenght.
            if (BufLenght.ParamValue != null)
            {
                validationResult.NestedValidation(SwiftElValidationHelper.ValidatePropBufOffset("BufLenght", (int)BufLenght.ParamValue.Value));
            }
                
            return validationResult;
        }
    }
}
