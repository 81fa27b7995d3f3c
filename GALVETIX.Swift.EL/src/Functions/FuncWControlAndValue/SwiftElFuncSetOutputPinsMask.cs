using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.FuncWControlAndValue
{
    /// <summary>
    /// <para/>Specifies the function of setting a value to a set of logic level on output pins.
    /// <para/>Usage on EN: SwiftElFuncSetOutputPinsMask
    /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPinsMask
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
    [ElItemLocalization(ElCulture.En, "Set logic level on the Output Pins", "Pins control by mask")]
    [ElItemLocalization(ElCulture.Ru, "Установить на Выходных Контактах логический уровень", "Управление контактами по маске")]
    [XmlType(TypeName = "OutputPins_Set_Mask")]
    public class SwiftElFuncSetOutputPinsMask : SwiftElFuncWControlAndValueBase
    {
        /// <summary>
        /// <para/>Creates a new instance of SwiftElFuncSetOutputPinsMask class.
        /// <para/>Usage on EN: new SwiftElFuncSetOutputPinsMask()
        /// <para/>Применение СЯЕя: new SwiftElFuncSetOutputPinsMask()
        /// </summary>
        public SwiftElFuncSetOutputPinsMask()
            : base(FunSubID.ElFunSetRadioOutputPinState)
        {
            // The mask variant shares m_nControl with the base class but interprets it as
            // TOutputPinsControl. Its default is toggle.
            Control = TOutputPinsControl.ToggleOutputPins;
            ResetProperty("Pins", this);
        }

        /// <summary>
        /// <para/>Specifies output pins' mask.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPinsMask.Pins
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPinsMask.Pins
        /// </summary>
        public SwiftElParam Pins
        {
            get { return m_Param; }

            // The new mask object must be re-bound to "Pins" so that validation and linking report
            // against this property.
            set
            {
                m_Param = value;
                ResetProperty("Pins", this);
                OnPropertyChanged("Pins");
            }
        }

        /// <summary>
        /// <para/>Specifies output pins' group mode.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPinsMask.Control
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPinsMask.Control
        /// </summary>
        [XmlAttribute]
        public TOutputPinsControl Control
        {
            get
            {
                return (TOutputPinsControl)m_nControl;
            }
            set
            {
                m_nControl = (byte)value;
                OnPropertyChanged("Control");
            }
        }

        /// <summary>
        /// Adds the mask parameter's own validation to the base result. A null Pins throws here.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();
            validationResult.NestedValidation(Pins.Validate());
            return validationResult;
        }
    }
}
