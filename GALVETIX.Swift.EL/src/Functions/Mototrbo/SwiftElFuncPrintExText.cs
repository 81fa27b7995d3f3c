namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
   using Enums;
   using Enums.GlobalVariable;
   using Objects;
   using System;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function PrintExText
   /// </summary>
   [XmlType(TypeName = "Radio_Display_FormattedPrint")]
   [ElItemLocalization(ElCulture.En, "Display text on the screen MOTOTRBO within a specified time", "")]
   [ElItemLocalization(ElCulture.Ru, "Отобразить текст на дисплее MOTOTRBO в течении заданного времени", "")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncPrintExText : SwiftElFunction
   {
      /// <summary>
      /// Domestic variable that stores the region display
      /// </summary>
      private TDisplayTextRegion m_displayRegion;

      /// <summary>
      /// Domestic variable that stores the pre-value
      /// </summary>
      private SwiftElVarParam m_param;

      /// <summary>
      /// Domestic variable that stores the time of display
      /// </summary>
      private ushort m_timedDisplay = 10;

      /// <summary>
      /// Domestic variable that stores the text to display
      /// </summary>
      private string m_text = "param %d";

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncPrintExText() : base(SwiftFunID.PrintExText)
      {
         // Assigning through the property rather than the field hooks the parameter into the
         // object tree and runs its first validation.
         Param = (SwiftElVarParam)(TGlobalVariable.UserVariable1);
      }

      /// <summary>
      /// Display region property
      /// </summary>
      [XmlAttribute("Line")]
      public TDisplayTextRegion DisplayRegion
      {
         get { return m_displayRegion; }
         set
         {
            m_displayRegion = value;
            OnPropertyChanged(nameof(DisplayRegion));
         }
      }

      /// <summary>
      /// Display time property
      /// </summary>
      [XmlAttribute("Seconds")]
      public ushort TimedDisplay
      {
         get { return m_timedDisplay; }
         set
         {
            m_timedDisplay = value;
            OnPropertyChanged(nameof(TimedDisplay));
         }
      }

      /// <summary>
      /// The value of the parameter property
      /// </summary>
      public SwiftElVarParam Param
      {
         get { return m_param; }
         set
         {
            // Reassigning the same instance is skipped so that the parent link is not reset and no
            // change or validation event fires again.
            if (ReferenceEquals(m_param, value)) return;
            m_param = value;
            // work. We need: 1) to establish the object tree up to the function key.
            // 2) to establish the name of the property containing the object param in the class function
            m_param.SetParent(this);
            m_param.OwnerPropertyName = "Param";
            OnPropertyChanged(nameof(Param));
            // Only after the object has been connected to the tree.
            OnValidated(new ValidationPropertyInfo("Param", m_param.Validate()));
         }
      }

      /// <summary>
      /// Text display property
      /// </summary>
      /// <remarks>
      /// There is no need to support all these symbols. the RM can transliterate them only cyrillic text (if a Virtual Display).
      /// And if the actual display, the transliteration on the cyrillic alphabet will not work, though later
      /// models have to be able to display the cyrillic alphabet.
      /// But a set of valid characters necessary to establish, because the font used on the screen radio CG1800
      /// may not contain, for example not standard symbol new lines (0x0a).
      /// Assumed that the radio MotoRALNENEX device display will work in Windows 1251 or UTF16LE, depending on the, is selector
      /// Windows code page in the Settings of the MOTOtrbo
      /// </remarks>
      [XmlText]
      public string Text
      {
         get { return m_text; }
         set
         {
            m_text = value;
            OnPropertyChanged(nameof(Text));
            // Validation runs on every assignment, even when the text has not changed, so each set
            // raises a validation event.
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

         // Condition 2. The parameter must be valid
         resultValidate.NestedValidation(new ValidationPropertyInfo("Param", m_param.Validate()));

         // Condition 1. Line of the display should contain at least one of the required elements
         resultValidate.NestedValidation(new ValidationPropertyInfo("Text", m_text.ValidateString()));

         return resultValidate;
      }

      /// <summary>
      /// Has made parameters in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // Byte 1. ID function (bits 0..4) and display area (bits 7..5)
         stream.WriteByte((byte)((int)FunID | ((byte)DisplayRegion << 5)));
         // The bytes 2..3. Display time
         SwiftFormatter.PackU32var(stream, (uint)(TimedDisplay*2));
         // The byte 4. Параметр
         SwiftFormatter.PackU32var(stream, Param.ToUint());
         // The remaining bytes. Display data
         SwiftFormatter.PackUnicodeString(stream, Text);
      }
   }
}
