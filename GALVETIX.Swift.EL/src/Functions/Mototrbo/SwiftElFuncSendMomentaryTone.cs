/*
 * Requests a momentary alert tone with the same byte layout as the continuous-tone action. That
 * layout is the SendTone opcode byte with the control value in bits 5–7, followed by the tone id
 * packed by SwiftFormatter.PackU32var. The tone comes from MomentaryToneIdentifiers and is stored
 * under the XML attributes Control and Tone. Unlike the continuous-tone action, this class builds
 * no cancel function of its own.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Start / stop signal Momentary tone alert MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru,
      "Запустить / остановить Momentary сигнал тонального оповещения MOTOTRBO", "")]
    [XmlType(TypeName = "Radio_MomentaryTone_Play")]
    public class SwiftElFuncSendMomentaryTone : SwiftElFunction
    {
        public SwiftElFuncSendMomentaryTone()
            :
            base(SwiftFunID.SendTone)
        {
            // Defaults the tone to GoodKeyChirp through the setter, so the notification runs if
            // that member is not the enum's zero value.
            Tone = MomentaryToneIdentifiers.GoodKeyChirp;
        }

        private MomentaryToneIdentifiers m_tone;

        private ToneControls m_toneControl = ToneControls.Start;

        /// <summary>
        /// only StartTone, StopTone (StartContinuousTone, EndContinuousTone), EnableTone and DisableTone
        /// </summary>
        [XmlAttribute("Control")]
        public ToneControls ToneControl
        {
            get { return m_toneControl; }
            set
            {
                if (m_toneControl != value)
                {
                    m_toneControl = value;
                    OnPropertyChanged("ToneControl");
                }
            }
        }

        [XmlAttribute]
        public MomentaryToneIdentifiers Tone
        {
            get { return m_tone; }
            set
            {
                if (m_tone != value)
                {
                    m_tone = value;
                    OnPropertyChanged("Tone");
                }
            }
        }

        //***********************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // The control value is cast to ushort, shifted by 5 and cast back to byte. Only its
            // low three bits land at the top of the opcode.
            b |= (byte) (((ushort) ToneControl) << 5);
            stream.WriteByte(b);

            SwiftFormatter.PackU32var(stream, (uint) Tone);
        }
    }
}
