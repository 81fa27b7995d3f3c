/*
 * Defines the action that sends the data buffer to the radio server. It is built on the
 * SendTxBufToRadio function ID with zero parameter slots.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [XmlType("TxData_Send_RadioServer")]
    [ElItemLocalization(ElCulture.En, "Send data buffer to RadioServer RalreNex", "")]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера на Радиосервер RalreNex", "")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    public class SwiftElFuncSendTxBufToRadioServer : SwiftElFincEx
    {
        public SwiftElFuncSendTxBufToRadioServer()
            : base(SwiftExFunID.SendTxBufToRadio, 0)
        {
        }
    }
}
