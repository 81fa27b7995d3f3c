namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using Enums;
   using System;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function SendTone
   /// </summary>
   [XmlType(TypeName = "Radio_Tone_Play")]
   [ElItemLocalization(ElCulture.En, "Start / stop signal tone alert MOTOTRBO", "")]
   [ElItemLocalization(ElCulture.Ru, "Запустить / остановить сигнал тонального оповещения MOTOTRBO", "")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncSendTone : SwiftElFunction
   {
      /// <summary>
      /// Domestic variable that stores the tone
      /// </summary>
      private ToneIdentifiers m_tone;

      /// <summary>
      /// Domestic variable that stores the tone of control
      /// </summary>
      private ToneControls m_toneControl = ToneControls.Start;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncSendTone() : base(SwiftFunID.SendTone)
      {
      }

      /// <summary>
      /// The managing tone property
      /// </summary>
      [XmlAttribute("Control")]
      public ToneControls ToneControl
      {
         get { return m_toneControl; }
         set
         {
            m_toneControl = value;
            OnPropertyChanged(nameof(ToneControl));
         }
      }

      /// <summary>
      /// Tone property
      /// </summary>
      [XmlAttribute]
      public ToneIdentifiers Tone
      {
         get { return m_tone; }
         set
         {
            m_tone = value;
            OnPropertyChanged(nameof(Tone));
         }
      }
      
      /// <summary>
      /// Creates a function to cancel the current
      /// </summary>
      public override SwiftElFunction GetCancelFunction()
      {
         switch (ToneControl)
         {
            case ToneControls.Start:
               // Start is cancelled by Stop and Enable by Disable, and both keep the same tone.
               return new SwiftElFuncSendTone() { Tone = this.Tone, ToneControl = ToneControls.Stop };

            case ToneControls.Enable:
               return new SwiftElFuncSendTone() { Tone = this.Tone, ToneControl = ToneControls.Disable };

            // Stop and Disable are already the ending actions, so they have nothing to cancel.
            case ToneControls.Stop:
            case ToneControls.Disable:
               return null;

            default:
               return null;
         }
      }

      /// <summary>
      /// Led the module settings feature in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // Byte 1. ID function (bits 0..4) and control tone(bits 7..5)
         stream.WriteByte((byte)((int)FunID | (((ushort)ToneControl) << 5)));
         // The bytes 2..3. The tone
         SwiftFormatter.PackU32var(stream, (uint)Tone);
      }

      /// <summary>
      /// Checks if the tone is continuous
      /// </summary>
      /// <param name="tone">Tone</param>
      /// <returns>Flag tone is continuous</returns>
      static public bool IsContinuousTone(ToneIdentifiers tone)
      {
         // This treats a tone as continuous when its number is also defined in
         // ContinuousToneIdentifiers. It compares numeric values, not names.
         return Enum.IsDefined(typeof(ContinuousToneIdentifiers), (ContinuousToneIdentifiers)tone);
      }
   }
}
