namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using Backbone;
   using System.IO;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function EmergencyControl
   /// </summary>
   [XmlType(TypeName = "Radio_Emergency")]
   [ElItemLocalization(ElCulture.En, "Start / stop system Emergency MOTOTRBO", "MotoRALNENEX Emergency")]
   [ElItemLocalization(ElCulture.Ru, "Запустить / остановить системную тревогу MOTOTRBO", "Тревога MotoRALNENEX")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncEmergencyControl : SwiftElFunction
   {
      /// <summary>
      /// Domestic variable that stores the name of the alarm
      /// </summary>
      private EmergencyFunction m_function = EmergencyFunction.EnterAlarm;

      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncEmergencyControl() : base(SwiftFunID.EmergencyControl)
      {
      }

      /// <summary>
      /// Name property
      /// </summary>
      [XmlAttribute("Control")]
      public EmergencyFunction Function
      {
         get { return m_function; }
         set
         {
            // Any enum value is stored as given, with no check that it is one of the named
            // members.
            m_function = value;
            OnPropertyChanged(nameof(Function));
         }
      }
      
      /// <summary>
      /// Led the module settings feature in the form of bytes
      /// </summary>
      /// <param name="stream">The stream in which the rendering of the parameters</param>
      public override void RenderParameters(Stream stream)
      {
         // The function ID fills the low five bits and Function the top three, so values 1..4 fit;
         // EnterCall (2) with an ID of 5 packs as 5 | 0x40 = 0x45. A value above 7 would spill
         // past the byte and be cut off by the cast.
         stream.WriteByte((byte)((int)FunID | ((byte)Function << 5)));
      }


      /// <summary>
      /// Type of alarm
      /// </summary>
      public enum EmergencyFunction : byte
      {
         /// <summary>
         /// Enter in alarm mode
         /// </summary>
         EnterAlarm = 1,

         /// <summary>
         /// Enter in Emergency Call mode
         /// </summary>
         EnterCall,

         /// <summary>
         /// Exit from Emergency mode
         /// </summary>
         ExitEmergency,
         /// <summary>
         /// Enable Emergency Remote monitor
         /// </summary>
         EnableEmergencyRemoteMonitor,
      }
   }
}
