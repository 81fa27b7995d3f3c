using System.Linq;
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
    /// <para/>Specifies the function of setting the value of the logic level on the output pin.
    /// <para/>Usage on EN: SwiftElFuncSetOutputPin
    /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPin
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithOutputPins)]
    [ElItemLocalization(ElCulture.En, "Set logic level on the Output Pin from 1 to 7", "Pin control")]
    [ElItemLocalization(ElCulture.Ru, "Установить на Выходном Контакте логический уровень от 1 до 7", "Управление контактом")]
    [XmlType(TypeName = "OutputPin_Set")]
    public class SwiftElFuncSetOutputPin : SwiftElFuncWControlAndValueBase
    {
        /// <summary>
        /// <para/>Specifies the mode of the output pin.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPin.Control
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPin.Control
        /// </summary>
        [XmlAttribute]
        public TOutputPinControl Control
        {
            // The control value round-trips through a single byte, so TOutputPinControl values
            // must fit in 0..255.
            get
            {
                return (TOutputPinControl)m_nControl;
            }
            set
            {
                m_nControl = (byte)value;
                OnPropertyChanged("Control");
            }
        }

        /// <summary>
        /// <para/>Specifies output pin number.
        /// <para/>Usage on EN: SwiftElFuncSetOutputPin.Pin
        /// <para/>Применение СЯЕя: SwiftElFuncSetOutputPin.Pin
        /// </summary>
        public SwiftElParam Pin
        {
            get { return m_Param; }
            // Replacing the parameter requires re-binding it through ResetProperty, otherwise the
            // new object keeps no owner name or parent.
            set
            {
                m_Param = value;
                ResetProperty("Pin", this);
                OnPropertyChanged("Pin");
            }
        }

        /// <summary>
        /// <para/>Creates a new instance of SwiftElFuncSetOutputPin class.
        /// <para/>Usage on EN: new SwiftElFuncSetOutputPin()
        /// <para/>Применение СЯЕя: new SwiftElFuncSetOutputPin()
        /// </summary>
        public SwiftElFuncSetOutputPin()
            : base(FunSubID.ElFunSetRadioOutputPinState)
        {
            // Binds the parameter created by the base class. Without this the default Pin has no
            // owner until the setter is used.
            ResetProperty("Pin", this);
            // The default mode is toggle.
            Control = TOutputPinControl.ToggleOutputPin;
        }
    }
}
