/*
 * Defines an action that plays or stops a radio tone at an adjusted volume. It renders as two
 * existing functions written back to back: first a volume-offset function, then a send-tone
 * function built from the current tone and tone control. Its cancel counterpart is a new instance
 * of this class with the same tone set to stop.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Config;
using GALVETIX.Swift.EL.Config.Functions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Extentions
{
    [XmlType(TypeName = "Radio_Tone_Play_Volume")]
    public class SwiftElFunPlayTone : SwiftElFunction
    {
        /// <summary>
        /// The defaults are tone RepeatingRingStyleTone1, control Start and a volume offset of 0.
        /// </summary>
        private ToneIdentifiers m_tone = ToneIdentifiers.RepeatingRingStyleTone1;
        /// <summary>
        /// Tone control is not serialized, so it is set to Stop only through GetCancelFunction.
        /// </summary>
        private ToneControls m_toneControl = ToneControls.Start;
        private sbyte m_volumeOffset = 0;

        public SwiftElFunPlayTone() { }

        [XmlIgnore]
        public override bool IsContinuously
        {
            // This value is derived from the tone each time it is read. The setter ignores writes,
            // and XmlIgnore keeps it out of the XML.
            get { return SwiftElFuncSendTone.IsContinuousTone(m_tone); }
            set { }
        }

        [XmlAttribute]
        public ToneIdentifiers Tone
        {
            get { return m_tone; }
            set
            {
                if (m_tone != value)
                {
                    m_tone = value;
                    OnPropertyChanged();
                    // IsContinuously depends on the tone, so bound views are told it changed as
                    // well.
                    OnPropertyChanged("IsContinuously");
                }
            }
        }

        [XmlAttribute]
        public sbyte VolumeOffset
        {
            get { return m_volumeOffset; }
            set
            {
                if (m_volumeOffset != value)
                {
                    m_volumeOffset = value;
                    OnPropertyChanged();
                }
            }
        }

        public override SwiftElFunction GetCancelFunction()
        {
            // The cancel instance keeps the same tone, switches to Stop and resets the offset to
            // 0.
            return new SwiftElFunPlayTone { Tone = m_tone, m_toneControl = ToneControls.Stop, VolumeOffset = 0 };
        }

        public override void RenderParameters(Stream stream)
        {
            // The volume offset is rendered first so that it comes ahead of the tone command in
            // the stream.
            var vol = new SwiftElFuncSetToneVolumeOffset { Offset = m_volumeOffset };
            vol.RenderParameters(stream);

            var ton = new SwiftElFuncSendTone { Tone = m_tone, ToneControl = m_toneControl };
            ton.RenderParameters(stream);
        }
    }
}
