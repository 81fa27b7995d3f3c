/*
 * Defines the action that sends the data buffer to Bluetooth. It uses the
 * SendTxBufToBluetoothSerial function ID with zero parameter slots, so there is nothing to set.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [ElItemLocalization(ElCulture.En, "Send data buffer to Bluetooth", "Send Data to Bluetooth")]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера в Bluetooth", "Отправить данные в Bluetooth")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType("TxData_Send_Bluetooth")]
    public class SwiftElFuncSendBluetoothSerialData : SwiftElFincEx
    {
        public SwiftElFuncSendBluetoothSerialData() : base(SwiftExFunID.SendTxBufToBluetoothSerial, 0)
        { }
    }
}
