namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function SetZoneChannel
   /// </summary>
   [XmlType(TypeName = "Radio_Channel_Set")]
   [ElItemLocalization(ElCulture.En, "Set the radio channel and radio zone MOTOTRBO", "Switch channel and zone")]
   [ElItemLocalization(ElCulture.Ru, "Установить радиоканал и радио зону MOTOTRBO", "Переключить канал и зону")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio, ElGroup.ActionsWithMototrboRadioChannels)]
   public class SwiftElFuncSetChannel : SwiftElFunction
   {
      /// <summary>
      /// The types supported by the setting of the parameter functions
      /// </summary>
      internal enum ParameterTypes
      {
         /// <summary>
         /// Channel settings parameter
         /// </summary>
         SetChannelParam = 0,

         /// <summary>
         /// The channel zone setting parameter
         /// </summary>
         SetZoneAndChannelParam = 1,

         /// <summary>
         /// Parameter switch channel
         /// </summary>
         IncrementChannelParam = 3,

         /// <summary>
         /// Setting parameters for the channel back
         /// </summary>
         DecrementChannelParam = 4,

         /// <summary>
         /// Parameter setting channel and zone of the variable
         /// </summary>
         SetZoneAndChannelVariable = 5
      }

      /// <summary>
      /// The domain, which stores the zone number
      /// </summary>
      private ushort m_zone;

      /// <summary>
      /// The domain, which stores the channel number
      /// </summary>
      private ushort m_channel;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncSetChannel() : base(SwiftFunID.SetZoneChannel)
      {
      }

      /// <summary>
      /// Zone property
      /// </summary>
      [XmlAttribute]
      public ushort Zone
      {
         get { return m_zone; }
         set
         {
            if (m_zone == value) return;
            m_zone = value;
            OnPropertyChanged(nameof(Zone));
         }
      }

      /// <summary>
      /// Channel property
      /// </summary>
      [XmlAttribute]
      public ushort Channel
      {
         get { return m_channel; }
         set
         {
            if (m_channel == value) return;
            m_channel = value;
            OnPropertyChanged(nameof(Channel));
            // Only Channel is validated when it is set. Zone raises no validation event.
            OnValidated(MOTOtrbo.ValidateChannel("Channel", m_channel));
         }
      }

      /// <summary>
      /// Has made parameters in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // Simplification of the function: the switch to the specified channel
         if (Zone == 0)
         {
            base.RenderParameters(stream);
            SwiftFormatter.PackU32var(stream, Channel);
            return;
         }
         // The channel and zone switching
         // Byte 1. ID function (bits 0..4) and the subspecies (bits 7..5)
         stream.WriteByte((byte)((int)FunID | (((int)ParameterTypes.SetZoneAndChannelParam) << 5)));
         // The bytes 2..3. Channel number
         SwiftFormatter.PackU32var(stream, Channel);
         // The bytes 4..5. Zone number
         SwiftFormatter.PackU32var(stream, Zone);
      }

      /// <summary>
      /// Performs validation of the function calculation time
      /// </summary>
      /// <returns>information about errors</returns>
      public override ValidationObjectInfo Validate()
      {
         // Condition 1. From the common conditions for a table with links
         ValidationObjectInfo resultValidate = base.Validate();

         // Condition 1. Parameter must ONLY have the setting channel.
         resultValidate.NestedValidation(MOTOtrbo.ValidateChannel("Channel", m_channel));


         return resultValidate;
      }
   }
}
