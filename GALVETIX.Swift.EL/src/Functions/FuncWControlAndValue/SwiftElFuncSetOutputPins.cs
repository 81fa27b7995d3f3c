using System.Linq;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Objects;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.FuncWControlAndValue
{
    /// <summary>
    /// <para/>Specifies the function of setting the value of the logic level on the output pin.
    /// <para/>Usage on EN: SwiftElFuncSetOutputPins
    /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPins
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
    [ElItemLocalization(ElCulture.En, "Set logic level on the Output Pins", "Pins control")]
    [ElItemLocalization(ElCulture.Ru, "Установить на Выходных Контактах логический уровень", "Управление контактами")]
    [XmlType(TypeName = "OutputPins_Set")]
    public class SwiftElFuncSetOutputPins : SwiftElFuncWControlAndValueBase
    {
        /// <summary>
        /// <para/>Specifies output pins.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPins.Pins
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPins.Pins
        /// </summary>
        [XmlElement]
        public ObservableCollection<SwiftOutputPins> Pins { get; }

        /// <summary>
        /// <para/>Specifies output pins' group mode.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPins.Control
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPins.Control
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
        /// <para/>Creates a new instance of SwiftElFuncSetOutputPins class.
        /// <para/>Usage on EN: new SwiftElFuncSetOutputPins()
        /// <para/>Применение СЯЕя: new SwiftElFuncSetOutputPins()
        /// </summary>
        public SwiftElFuncSetOutputPins()
            : base(FunSubID.ElFunSetRadioOutputPinState)
        {
            // The same sub id as the single-pin action is used, so only the control byte and the
            // parameter value tell the two actions apart on the wire.
            Control = TOutputPinsControl.ToggleOutputPins;
            Pins = new ObservableCollection<SwiftOutputPins>();
            // Every add or remove re-validates the set and raises a change for Pins, because the
            // collection reference itself never changes.
            Pins.CollectionChanged += (c, e) =>
            {
                OnValidated(Pins.ValidateEnumCollection("Pins"));
                OnPropertyChanged("Pins");
            };
        }

        public override ValidationObjectInfo Validate()
        {
            var validationResult = base.Validate();
            validationResult.NestedValidation(Pins.ValidateEnumCollection("Pins"));
            return validationResult;
        }

        public override void RenderParameters(System.IO.Stream stream)
        {
            // An empty set is rejected at render time, because the mask would be zero.
            if (Pins == null || Pins.Count == 0)
            {
                throw new InvalidPropertyRenderException(this, "Pins", Resources.Validation_ItemRequired);
            }

            // ORs the pin flags together. For example, pins with values 0x01 and 0x04 give a mask
            // of 0x05. The seed is 0, so the result always has a value.
            uint? MaskValue = Pins.Aggregate<SwiftOutputPins, uint?>(0, (mask, item) => mask | (uint)item);
            // Overwrites the shared parameter with the computed mask just before the base render.
            // Any value set elsewhere is therefore replaced.
            this.m_Param = MaskValue.HasValue ? (SwiftElParam)MaskValue.Value : null;

            base.RenderParameters(stream);
        }
    }
}
