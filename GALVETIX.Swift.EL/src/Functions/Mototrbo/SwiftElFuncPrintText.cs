namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
   using Enums;
   using Objects;
   using System;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   using static DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions.SwiftElFuncStringToTxDataBuf;

   /// <summary>
   /// Contains a description of the function PrintText
   /// </summary>
   [XmlType(TypeName = "Radio_Display_Print")]
   [ElItemLocalization(ElCulture.En, "Display text on the screen MOTOTRBO within a specified time", "Text to display MotoRALNENEX")]
   [ElItemLocalization(ElCulture.Ru, "Отобразить текст на дисплее MOTOTRBO в течении заданного времени", "Текст на дисплей MotoRALNENEX")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncPrintText : SwiftElFunction
   {
      /// <summary>
      /// Domestic variable that stores the alignment
      /// </summary>
      private TTextAlignment m_textAlignment;

      /// <summary>
      /// Domestic variable that stores the font
      /// </summary>
      private TTextFont m_font;

      /// <summary>
      /// Domestic variable that stores the text to display
      /// </summary>
      private string m_text = string.Empty;

      /// <summary>
      /// Domestic variable that stores the region display
      /// </summary>
      private TDisplayTextRegion m_displayRegion = TDisplayTextRegion.Region2;

      /// <summary>
      /// Domestic variable that stores the time of display
      /// </summary>
      private ushort m_timedDisplay = 10;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncPrintText() : base(SwiftFunID.PrintText)
      {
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
      /// Continuous function execution property
      /// </summary>
      [XmlIgnore]
      public override bool IsContinuously
      {
         get
         {
            // This function always counts as continuous, and the setter ignores whatever is
            // assigned.
            return true;
         }
         set
         {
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
            OnValidated(new ValidationPropertyInfo("Text", m_text.ValidateString()));
         }
      }

      /// <summary>
      /// Text display property
      /// </summary>
      [XmlAttribute("TextAlignment")]
      public TTextAlignment TextAlignment
      {
         get { return m_textAlignment; }
         set
         {
            m_textAlignment = value;
            OnPropertyChanged(nameof(TextAlignment));
         }
      }

      /// <summary>
      /// Texte font.
      /// </summary>
      [XmlAttribute("Font")]
      public TTextFont Font
      {
         get { return m_font; }
         set
         {
            m_font = value;
            OnPropertyChanged(nameof(Font));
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

         // Condition 1. Line of the display should contain at least one of the required elements
         resultValidate.NestedValidation(new ValidationPropertyInfo("Text", m_text.ValidateString()));

         return resultValidate;
      }

      /// <summary>
      /// Creates a function to cancel the current
      /// </summary>
      public override SwiftElFunction GetCancelFunction()
      {
         // The cancel closes the same region this function wrote to, so it clears only that line
         // of the display.
         return new SwiftElFuncCloseDisplay() { DisplayRegion = this.DisplayRegion}; //default.cancel function
      }

      /// <summary>
      /// Has made parameters in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // Byte 1. ID function (bits 0..4) and display area (bits 7..5)
         stream.WriteByte((byte)((int)FunID | ((byte)DisplayRegion << 5)));
         // Byte 2. Display time (1 unit = 0.5 seconds)
         SwiftFormatter.PackU32var(stream, (uint)TimedDisplay * 2u);
   
         var data = GetData();
         stream.Write(data, 0, data.Length);
      }

      /// <summary>
      /// This is virtual so that a subclass can change the payload while keeping the header bytes
      /// that RenderParameters writes.
      /// </summary>
      protected virtual byte[] GetData()
      {
         // Remaining bytes. Display data
         MemoryStream dataStream = new MemoryStream();
         
         string s = string.Empty;
         const char escape = (char)27;
         // Default font and left alignment add no escape prefix, so plain text is packed exactly
         // as entered.
         if (m_font != TTextFont.Regular)    //only not regular font render (performance)
         {
            // This builds ESC "[0" followed by the font number and "m". The leading 0 and the
            // trailing letter form the control sequence the display parses.
            s += $"{escape}[0{(int)m_font}m";
         }
         if (m_textAlignment != TTextAlignment.Left)
         {
            // The alignment prefix comes after the font prefix, so both control sequences sit
            // before the text.
            s += $"{escape}[0{(int)m_textAlignment}F";
         }
         s += Text;
         // The control characters are packed inside the same string as the text, so they are
         // counted in its encoded length.
         SwiftFormatter.PackUnicodeString(dataStream, s);

         return dataStream.ToArray();
      }
   }

   static class StringExtension
   {
      internal static SwiftElFuncPrintText ElFunDisplay(this string str)
      {
         // The defaults are region 2, 10 seconds, left alignment and regular font, which are the
         // same as a newly constructed object.
         return str.ElFunDisplay(TDisplayTextRegion.Region2, 10, TTextAlignment.Left, false);
      }
      /// <summary>
      /// FunPr simple display
      /// </summary>
      internal static SwiftElFuncPrintText ElFunDisplay(this string str, TDisplayTextRegion region, ushort time)
      {
         return str.ElFunDisplay(region, time, TTextAlignment.Left, false);
      }
      /// <summary>
      /// FunPr simple display
      /// </summary>
      internal static SwiftElFuncPrintText ElFunDisplay(this string str, TDisplayTextRegion region, ushort time, TTextAlignment alignment, bool bold)
      {
         var font = bold ? TTextFont.Bold : TTextFont.Regular;
         // Text is assigned last in the initializer, so the validation it raises sees the other
         // properties already set.
         return new SwiftElFuncPrintText() { TimedDisplay = time, DisplayRegion = region, Font = font, TextAlignment = alignment, Text = str };
      }
      /// <summary>
      /// FunPr simple bold display
      /// </summary>
      internal static SwiftElFuncPrintText ElFunDisplayHdr(this string str, TDisplayTextRegion region, ushort time)
      {
         return str.ElFunDisplay(region, time, TTextAlignment.Center, true);
      }
      /// <summary>
      /// FunPr simple bold display with the default time
      /// </summary>
      internal static SwiftElFuncPrintText ElFunDisplayHdr(this string str, TDisplayTextRegion region)
      {
         return str.ElFunDisplay(region, 10, TTextAlignment.Center, true);
      }
      /// <summary>
      /// FunPr display with parameter
      /// </summary>
      internal static SwiftElFuncPrintExText ElFunDisplay(this string str, TDisplayTextRegion region, ushort time, SwiftElVarParam param)
      {
         // A non-null param is required, since the Param setter calls members on it.
         return new SwiftElFuncPrintExText() { TimedDisplay = time, DisplayRegion = region, Param = param, Text = str };
      }
   }
}
