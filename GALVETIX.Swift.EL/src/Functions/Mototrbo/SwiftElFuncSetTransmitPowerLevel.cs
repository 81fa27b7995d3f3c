namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using Enums;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function SetTransmitPowerLevel
   /// </summary>
   [XmlType(TypeName = "Radio_TransmitPower_Set")]
   [ElItemLocalization(ElCulture.En, "Set the transmitter power level MOTOTRBO", "Set power level")]
   [ElItemLocalization(ElCulture.Ru, "Установить уровень мощности передатчика MOTOTRBO", "Установить мощьность")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncSetTransmitPowerLevel : SwiftElFunction
   {
      /// <summary>
      /// Value of the power
      /// </summary>
      private PowerLevels m_powerLevel;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncSetTransmitPowerLevel() : base(SwiftFunID.SetTransmitPowerLevel)
      {
      }

      /// <summary>
      /// The power level property
      /// </summary>
      [XmlAttribute("Level")]
      public PowerLevels PowerLevel
      {
         get { return m_powerLevel; }
         set
         {
            m_powerLevel = value;
            OnPropertyChanged(nameof(PowerLevel));
         }
      }

      /// <summary>
      /// Led the module settings feature in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // Byte 1. ID function (bits 0..4) and the subspecies (bits 7..5)
         stream.WriteByte((byte)((int)FunID | ((byte)PowerLevel << 5)));
      }
   }
}
