/*
 * Models an action that sets the control state of a momentary radio tone, stored in XML as
 * Radio_MomentaryTone_Play. It uses the same SwiftFunID.SendTone and the same rendered layout as
 * the continuous-tone action, so in the bytes only the control and tone values can differ. Unlike
 * that class, it does not override GetCancelFunction.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Start / stop signal Momentary tone alert MOTOTRBO", "")]
    [ElItemLocalization(ElCulture.Ru, "Запустить / остановить Momentary сигнал тонального оповещения MOTOTRBO", "")]
    [XmlType(TypeName = "Radio_MomentaryTone_Play")]
    public class SwiftElFuncSendMomentaryTone : SwiftElFunction
    {

        public SwiftElFuncSendMomentaryTone()
            : base(SwiftFunID.SendTone)
        {
            // A new instance starts with GoodKeyChirp and control Start.
            Tone = MomentaryToneIdentifiers.GoodKeyChirp;
        }

        MomentaryToneIdentifiers m_tone;
        ToneControls m_toneControl = ToneControls.Start;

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
        public MomentaryToneIdentifiers Tone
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

        public override void RenderParameters(Stream stream)
        {
            // Same packing as the continuous tone: control shifted left by 5, ORed with the
            // function ID and cut to one byte, followed by the tone packed as a ushort.
            stream.WriteByte((byte)((int)FunID | (((ushort)ToneControl) << 5)));
            SwiftFormatter.PackU32var(stream, (ushort)Tone);

        }
    }
}
