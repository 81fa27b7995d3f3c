/*
 * Models an action that starts, stops, enables or disables a continuous radio tone, stored in XML
 * as Radio_ContinuousTone_Play with Control and Tone attributes. Both setters raise a change
 * notification only when the value differs. GetCancelFunction builds the opposite action for the
 * same tone. RenderParameters writes the binary form: one byte joining the function ID with the
 * control, then the tone packed by SwiftFormatter.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Start / stop signal Continuous tone alert MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru, "Запустить / остановить Continuous сигнал тонального оповещения MOTOTRBO", "")]
    [XmlType(TypeName = "Radio_ContinuousTone_Play")]
    public class SwiftElFuncSendContinuousTone : SwiftElFunction
    {

        public SwiftElFuncSendContinuousTone()
            : base(SwiftFunID.SendTone)
        {
            // Assigned through the property rather than the field, so a new instance starts with
            // the sidetone tone and, from the field initializer, control Start.
            Tone = ContinuousToneIdentifiers.ToneSidetone;
        }

        ToneControls m_toneControl = ToneControls.Start;
        ContinuousToneIdentifiers m_tone;

        [XmlAttribute("Control")]
        public ToneControls ToneControl
        {
            get
            {
                return m_toneControl;
            }
            set
            {
                if (m_toneControl != value)
                {
                    m_toneControl = value;
                    OnPropertyChanged("ToneControl");
                }
            }
        }

        /// <summary>
        /// Tone
        /// </summary>
        /// <remarks>
        /// Код тона
        /// </remarks>
        [XmlAttribute]
        public ContinuousToneIdentifiers Tone
        {
            get
            {
                return m_tone;
            }
            set
            {
                if (m_tone != value)
                {
                    m_tone = value;
                    OnPropertyChanged("Tone");
                }
            }
        }


        /// <summary>
        /// Получить функцию отмены
        /// </summary>
        /// <returns></returns>
        public override SwiftElFunction GetCancelFunction()
        {
            // The copy keeps the tone, and its control starts as Start from the field initializer
            // until the switch below replaces it.
            var res = new SwiftElFuncSendContinuousTone { Tone = this.Tone };

            switch (this.ToneControl)
            {
                case ToneControls.Stop:
                    res.ToneControl = ToneControls.Start;
                    break;
                case ToneControls.Start:
                    res.ToneControl = ToneControls.Stop;
                    break;
                case ToneControls.Disable:
                    res.ToneControl = ToneControls.Enable;
                    break;
                case ToneControls.Enable:
                    res.ToneControl = ToneControls.Disable;
                    break;
                // A control value outside the four paired cases has no inverse here, so null is
                // returned instead of a function.
                default:
                    return null;
            }
            return res;
        }

        public override void RenderParameters(Stream stream)
        {
            // The control is shifted to bit 5 and up and ORed with the function ID, and the cast
            // to byte keeps only the low 8 bits; for example an ID of 3 with a control value of 2
            // gives 3 | 64 = 67.
            stream.WriteByte((byte)((int)FunID | (((ushort)ToneControl) << 5)));
            // The tone is narrowed to ushort before SwiftFormatter packs it after the header byte.
            SwiftFormatter.PackU32var(stream, (ushort)Tone);

        }
    }
}
