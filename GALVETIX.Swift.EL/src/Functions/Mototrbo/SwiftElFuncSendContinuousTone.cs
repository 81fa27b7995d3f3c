/*
 * Starts, stops, enables or disables a continuous alert tone, saved to XML with Control and Tone
 * attributes. Rendering packs the control value into the top bits of the SendTone opcode byte and
 * then appends the tone id with SwiftFormatter.PackU32var. GetCancelFunction turns a Start or
 * Enable instance into a new instance with the opposite control and the same tone, so a started
 * tone can be undone. Stop, Disable and any other control value return null.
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
    [ElItemLocalization(ElCulture.En, "Start / stop signal Continuous tone alert MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru,
      "Запустить / остановить Continuous сигнал тонального оповещения MOTOTRBO", "")]
    [XmlType(TypeName = "Radio_ContinuousTone_Play")]
    public class SwiftElFuncSendContinuousTone : SwiftElFunction
    {
        public SwiftElFuncSendContinuousTone()
            :
            base(SwiftFunID.SendTone)
        {
            // Goes through the setter, so a change notification fires when ToneSidetone differs
            // from the field's zero default.
            Tone = ContinuousToneIdentifiers.ToneSidetone;
        }

        private ContinuousToneIdentifiers m_tone;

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
        public ContinuousToneIdentifiers Tone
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
        public override SwiftElFunction GetCancelFunction()
        {
            switch (ToneControl)
            {
                case ToneControls.Start:
                    // The new instance's constructor first sets ToneSidetone, and the initializer
                    // then overwrites it with this tone. The cancel therefore targets the tone
                    // that was started.
                    return new SwiftElFuncSendContinuousTone
                    {
                        Tone = m_tone,
                        ToneControl = ToneControls.Stop
                    };

                case ToneControls.Enable:
                    return new SwiftElFuncSendContinuousTone
                    {
                        Tone = m_tone,
                        ToneControl = ToneControls.Disable
                    };

                case ToneControls.Stop:
                case ToneControls.Disable:
                    return null;

                default:
                    return null;
            }
        }

//************************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // Only the low three bits of the control value fit after the shift and the byte cast;
            // a control value of 1 becomes 0x20.
            b |= (byte) (((ushort) ToneControl) << 5);
            stream.WriteByte(b);

            SwiftFormatter.PackU32var(stream, (uint) Tone);
        }
    }
}
