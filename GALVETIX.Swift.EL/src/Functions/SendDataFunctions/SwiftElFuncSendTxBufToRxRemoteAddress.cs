using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Sends the transmit buffer back to where the received data came from: address and port are
    /// the RxRemoteAddress and RxRemotePort variables.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "Send TxBuffer to the sender of the received data", "Reply TxBuffer")]
    [ElItemLocalization(ElCulture.Ru, "Отправить TxBuffer отправителю принятых данных", "Ответить TxBuffer")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType(TypeName = "TxBuf_Send_RxRemote")]
    public class SwiftElFuncSendTxBufToRxRemoteAddress : SwiftElFuncSendToNetwork
    {
        public SwiftElFuncSendTxBufToRxRemoteAddress()
            : base(SwiftExFunID.SendTxBufToNetwork, 3)
        {
            Params[0].Variable = TGlobalVariable.RxRemoteAddress;
            Params[1].Variable = TGlobalVariable.RxRemotePort;
        }
    }
}
