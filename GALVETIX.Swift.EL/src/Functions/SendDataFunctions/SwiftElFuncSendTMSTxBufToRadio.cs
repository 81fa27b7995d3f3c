/*
 * Defines the action that sends the data buffer as a text message to a given radio. It uses the
 * SendTMSTxBuf function ID with two slots: CAI in slot 0 and RadioID in slot 1. Both validation
 * helpers take both values, so each field is checked against the other. The full-object Validate
 * runs both checks, and OnValidated re-checks the partner field whenever one field passes its own
 * validation.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [XmlType("TMS_TxData_Send_RemoteRadio")]
    [ElItemLocalization(ElCulture.En, "Send data buffer as TMS to Radio", "")]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера как Текстовое сообщение на заданное Радио", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    public class SwiftElFuncSendTMSTxBufToRadio : SwiftElFincEx
    {
        public SwiftElFuncSendTMSTxBufToRadio() : base(SwiftExFunID.SendTMSTxBuf, 2)
        {
            ResetProperty("CAI", 0, this);
            ResetProperty("RadioID", 1, this);
        }

        public SwiftElParam CAI
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("CAI", 0, this);
                OnPropertyChanged("CAI");
            }
        }

        public SwiftElParam RadioID
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("RadioID", 1, this);
                OnPropertyChanged("RadioID");
            }
        }

        /// <summary>
        /// Runs only when the incoming result is valid and is a ValidationPropertyInfo. A valid CAI
        /// check nests a fresh CAI result into it and sends a fresh RadioID result to the base
        /// separately, and RadioID does the reverse. Either way, the original info goes to the base
        /// last.
        /// </summary>
        protected internal override void OnValidated(ValidationInfo validationInfo)
        {
            if (validationInfo.IsValidly)
            {
                var propValidInfo = validationInfo as ValidationPropertyInfo;
                if (propValidInfo != null)
                {
                    // string.Equals compares ordinally and is case-sensitive, so only the exact
                    // names "CAI" and "RadioID" trigger the cross-check.
                    if (propValidInfo.PropertyName.Equals("CAI"))
                    {
                        validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropCai("CAI", CAI.ParamValue,
                            RadioID.ParamValue));
                        base.OnValidated(SwiftElValidationHelper.ValidatePropRadioId("RadioID", CAI.ParamValue,
                            RadioID.ParamValue));
                    }
                    if (propValidInfo.PropertyName.Equals("RadioID"))
                    {
                        validationInfo.NestedValidation(SwiftElValidationHelper.ValidatePropRadioId("RadioID",
                            CAI.ParamValue, RadioID.ParamValue));
                        base.OnValidated(SwiftElValidationHelper.ValidatePropCai("CAI", CAI.ParamValue,
                            RadioID.ParamValue));
                    }
                }
            }
            // This runs in every case, valid or not, and after any partner result has already been
            // passed to the base.
            base.OnValidated(validationInfo);
        }

        /// <summary>
        /// Starts from the base result and nests the CAI and RadioID checks into it, always in that
        /// order, using the current values of both slots.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            var objValidInfo = base.Validate();
            objValidInfo.NestedValidation(SwiftElValidationHelper.ValidatePropCai("CAI", CAI.ParamValue,
                RadioID.ParamValue));
            objValidInfo.NestedValidation(SwiftElValidationHelper.ValidatePropRadioId("RadioID", CAI.ParamValue,
                RadioID.ParamValue));
            return objValidInfo;
        }
    }
}
