namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
   using Attributes;
   using System.Windows;
   using System.Xml.Serialization;
   using Objects.Validation;

   /// <summary>
   /// Contains a description of the function RssiLevelRequest
   /// </summary>
   [XmlType(TypeName = "Radio_Rssi_Request")]
   [ElItemLocalization(ElCulture.En, "Get the signal strength MOTOTRBO RSSI", "Request RSSI")]
   [ElItemLocalization(ElCulture.Ru, "Получить уровень принимаемого радиосигнала MOTOTRBO RSSI", "Запросить RSSI")]
   [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
   public class SwiftElFuncRssiLevelRequest : SwiftElFunction
   {
      /// <summary>
      /// Constructor
      /// </summary>
      public SwiftElFuncRssiLevelRequest() : base(SwiftFunID.RssiLevelRequest)
      {
      }
   }
}
