/*
 * Simulates a press or release of a radio button through the extended-function base, registered
 * with SwiftExFunID.SendPui and two parameter slots. The properties keep no fields of their own:
 * Button is stored as a uint in Params[0] and State in Params[1]. These slot indexes must stay in
 * step with the base's parameter list.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, " MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru, "Симуляция нажатия кнопки радиостанции MOTOTRBO", "")]
    [XmlType(TypeName="Radio_Send_PUI")]
    public class SwiftElFuncSendPui : SwiftElFincEx
    {
        public SwiftElFuncSendPui()
            :
            base(SwiftExFunID.SendPui, 2)
        {
            // Both slots are filled here, so the getters' fallbacks apply only when a slot later
            // holds no value.
            Button = ButtonControlOpcode.BttnRadioProg1;
            State = PuiState.Release;
        }

        //**********************************************
        [XmlAttribute]
        public ButtonControlOpcode Button
        {
            get
            {
                // An empty slot reads as BttnRadioProg1, the same value the constructor sets.
                if (Params[0].ParamValue.HasValue)
                    return (ButtonControlOpcode) Params[0].ParamValue.Value;
                return ButtonControlOpcode.BttnRadioProg1;
            }

            set
            {
                Params[0].ParamValue = (uint) value;
                OnPropertyChanged("Button");
            }
        }

        //**********************************************
        [XmlAttribute]
        public PuiState State
        {
            get
            {
                if (Params[1].ParamValue.HasValue)
                    return (PuiState) Params[1].ParamValue.Value;
                return PuiState.Release;
            }

            set
            {
                Params[1].ParamValue = (uint) value;
                OnPropertyChanged("State");
            }
        }
    }
}
