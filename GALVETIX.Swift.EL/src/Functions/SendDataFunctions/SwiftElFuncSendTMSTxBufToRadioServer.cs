/*
 * Defines the action that sends the data buffer as a text message to the radio server. It shares
 * the SendTMSTxBuf function ID with the send-to-radio action, but uses zero slots instead of two,
 * so no CAI or RadioID is carried.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [ElItemLocalization(ElCulture.En, "Send data buffer as TMS to RadioServer RalreNex", "Send TMS_Data to Radioserver")
    ]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера как Текстовое сообщение на Радиосервер RalreNex",
        "Отправить данные TMS на Радиосервер")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType("TMS_TxData_Send_RadioServer")]
    public class SwiftElFuncSendTMSTxBufToRadioServer : SwiftElFincEx
    {
        public SwiftElFuncSendTMSTxBufToRadioServer()
            : base(SwiftExFunID.SendTMSTxBuf, 0)
        {
        }
    }
}
