/*
 * Steps volume up or down, or jumps to its maximum or minimum. The chosen SetVolumeFunction is
 * shifted into bits 5–7 of the SetToneVolumeOffset opcode, and that one byte is the whole command.
 * GoToMinVolume is the default.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Set the volume MOTOTRBO", "Set Volume")]
    [ElItemLocalization(ElCulture.Ru, "Установить громкость MOTOTRBO", "Установить громкость")]
    [XmlType(TypeName = "Radio_Volume_Set")]
    public class SwiftElFuncSetVolume : SwiftElFunction
    {
        /// <summary>
        /// Codes run 3–6 so they fit in three bits. 2 is not a member, and the exact-volume action
        /// writes 2 in those bits (0x40).
        /// </summary>
        public enum SetVolumeFunction : byte
        {
            /// <summary>
            /// Увеличить громкость
            /// </summary>
            IncrementVolume = 3,

            /// <summary>
            /// Уменьшить громкость
            /// </summary>
            DecrementVolume = 4,

            /// <summary>
            /// Максимальная громкость
            /// </summary>
            GoToMaxVolume = 5,

            /// <summary>
            /// Минимальная громкость
            /// </summary>
            GoToMinVolume = 6,
        }

        public SwiftElFuncSetVolume()
            :
            base(SwiftFunID.SetToneVolumeOffset)
        {
        }

        private SetVolumeFunction m_function = SetVolumeFunction.GoToMinVolume;

        [XmlAttribute]
        public SetVolumeFunction Function
        {
            get { return m_function; }
            set
            {
                m_function = value;
                OnPropertyChanged("Function");
            }
        }

        //***********************************************
        public override void RenderParameters(Stream stream)
        {
            var b = (byte) FunID;
            // GoToMinVolume (6) becomes 0xC0 and IncrementVolume (3) becomes 0x60 before being
            // ORed onto FunID.
            b |= (byte) (((byte) Function) << 5);

            stream.WriteByte(b);
        }

        //***********************************************
    }
}
