namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function SendTMS
   /// </summary>
   [XmlType(TypeName = "TMS_Send_RemoteRadio")]
   [ElItemLocalization(ElCulture.En, "Send text as TMS to Radio", "")]
   [ElItemLocalization(ElCulture.Ru, "Послать текст как Текстовое сообщение на заданное Радио", "")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
   public class SwiftElFuncSendTms : SwiftElFunction
   {
      /// <summary>
      /// The method of addressing the recipient
      /// </summary>
      private byte m_cai;

      /// <summary>
      /// Identifier of the recipient
      /// </summary>
      private uint m_radioId;

      /// <summary>
      /// Message Text
      /// </summary>
      private string m_text = string.Empty;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncSendTms() : base(SwiftFunID.SendTMS)
      {
      }

      /// <summary>
      /// The method of addressing the recipient
      /// </summary>
      [XmlAttribute("CAI")]
      public byte Cai
      {
         get { return m_cai; }
         set
         {
            // Repeated values are ignored, so validation runs only on a real change.
            if (m_cai == value) return;
            m_cai = value;
            OnPropertyChanged(nameof(Cai));
            // Cai and RadioId are checked together, so changing either one validates the pair.
            OnValidated(MOTOtrbo.ValidateRadioDestination("Cai", m_cai, m_radioId));
         }
      }

      /// <summary>
      /// Identifier of the recipient
      /// </summary>
      [XmlAttribute]
      public uint RadioId
      {
         get { return m_radioId; }
         set
         {
            if (m_radioId == value) return;
            m_radioId = value;
            OnPropertyChanged(nameof(RadioId));
            OnValidated(MOTOtrbo.ValidateRadioDestination("RadioId", m_cai, m_radioId));
         }
      }

      /// <summary>
      /// Message Text
      /// </summary>
      [XmlText]
      public string Text
      {
         get { return m_text; }
         set
         {
            if (m_text == value) return;
            m_text = value;
            OnPropertyChanged(nameof(Text));
            OnValidated(new ValidationPropertyInfo("Text", m_text.ValidateString()));
         }
      }

      /// <summary>
      /// Performs validation of the function calculation time
      /// </summary>
      /// <returns>information about errors</returns>
      public override ValidationObjectInfo Validate()
      {
         // Condition 1. From the common conditions for a table with links
         ValidationObjectInfo resultValidate = base.Validate();

         // Condition 2. If necessary, to specify the recipient independently must be set and the method of addressing ID of that recipient
         resultValidate.NestedValidation(MOTOtrbo.ValidateRadioDestination("RadioId", m_cai, m_radioId));

         // Condition 3. Message Text must contain at least one character
         resultValidate.NestedValidation(new ValidationPropertyInfo("Text", m_text.ValidateString()));

         return resultValidate;
      }

      /// <summary>
      /// Led the module settings feature in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // If you specify a recipient, the code to be short and in the length of bytes and id of the recipient
         if (Cai != 0 && RadioId != 0)
         {
            // For a message to a specific recipient code extended format
            stream.WriteByte((byte)((int)FunID | 0x20));
            // The byte method of addressing the message recipient
            stream.WriteByte(Cai);
            // Id message recipient
            SwiftFormatter.PackU32var(stream, RadioId);
         }
         else
         {
            // For a message to the last recipient code is a small format
            stream.WriteByte((byte)(FunID));
         }
         // The message text
         SwiftFormatter.PackUnicodeString(stream, Text);
      }
   }
}
