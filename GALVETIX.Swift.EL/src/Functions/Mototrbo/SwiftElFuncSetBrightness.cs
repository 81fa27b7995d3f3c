/*
 * Adjusts display brightness by a step or to a preset. The chosen SetBrightnessFunction is shifted
 * into bits 5–7 of the SetBrightness opcode, and that one byte is the whole command. The default
 * is ResetBrightness.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    [ElGroupAttribute(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En, "Set the brightness MOTOTRBO", "Set Brightness")]
    [ElItemLocalization(ElCulture.Ru, "Установить яркость MOTOTRBO", "Установить яркость")]
    [XmlType(TypeName = "Radio_Brightness_Set")]
    public class SwiftElFuncSetBrightness : SwiftElFunction
    {
        /// <summary>
        /// Members must fit in three bits (0–7) because they are shifted into the top of the opcode
        /// byte. 4 is not a member here; the exact-value brightness action writes 4 in those bits.
        /// </summary>
        public enum SetBrightnessFunction : byte
        {
            /// <summary>
            /// Увеличить яркость
            /// </summary>
            Increase = 0,

            /// <summary>
            /// Уменьшить яркость
            /// </summary>
            Decrease = 1,

            /// <summary>
            /// Максимальная яркость
            /// </summary>
            GoToMaxBrightness = 2,

            /// <summary>
            /// Минимальная яркость
            /// </summary>
            GoToMinBrightness = 3,

            /// <summary>
            /// Сбросить яркоть в значение по умолчанию
            /// </summary>
            ResetBrightness = 7,
        }

        public SwiftElFuncSetBrightness()
            :
            base(SwiftFunID.SetBrightness)
        {
        }

        private SetBrightnessFunction m_function = SetBrightnessFunction.ResetBrightness;

        [XmlAttribute]
        public SetBrightnessFunction Function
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
            // ResetBrightness (7) shifts to 0xE0 and Decrease (1) to 0x20, and each is ORed onto
            // FunID, which must leave bits 5–7 clear.
            b |= (byte) (((byte) Function) << 5);

            stream.WriteByte(b);
        }

        //***********************************************
    }
}
