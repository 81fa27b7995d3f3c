using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Sends the transmit buffer to an IP address.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "Send TxBuffer to IP", "Send TxBuffer to IP")]
    [ElItemLocalization(ElCulture.Ru, "Отправить TxBuffer в IP", "Отправить TxBuffer в IP")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType(TypeName = "TxBuf_Send_IP")]
    public class SwiftElFuncSendTxBufToNetwork : SwiftElFuncSendToNetwork
    {
        /// <summary>
        /// All behavior comes from SwiftElFuncSendToNetwork. This class only picks the function ID
        /// and passes 3 to the base.
        /// </summary>
        public SwiftElFuncSendTxBufToNetwork()
            : base(SwiftExFunID.SendTxBufToNetwork, 3)
        {
        }
    }
}
