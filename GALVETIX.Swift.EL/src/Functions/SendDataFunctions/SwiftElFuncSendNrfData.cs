/*
 * Defines the action that sends the data buffer to NRF. It uses the SendTxBufToNrf function ID and
 * has no parameter slots.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [ElItemLocalization(ElCulture.En, "Send data buffer to NRF", "Send Data to NRF")]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера в NRF", "Отправить данные в NRF")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType("TxData_Send_Nrf")]
    public class SwiftElFuncSendNrfData : SwiftElFincEx
    {
        public SwiftElFuncSendNrfData() : base(SwiftExFunID.SendTxBufToNrf, 0)
        { }
    }
}
