using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Sends the transmit buffer to a radio; parameter 3 is how it is sent.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "Send TxBuffer to Radio", "Send TxBuffer to Radio")]
    [ElItemLocalization(ElCulture.Ru, "Отправить TxBuffer на Радио", "Отправить TxBuffer на Радио")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType(TypeName = "TxBuf_Send_Radio")]
    public class SwiftElFuncSendTxBufToRadio : SwiftElFuncSendToCai
    {
        /// <summary>
        /// No file gives the codes; numbered in the order the callers use them.
        /// </summary>
        public enum DataFunction
        {
            SingleData,
            PriorityData,
            ImmediateData
        }

        public SwiftElFuncSendTxBufToRadio()
            : base(SwiftExFunID.SendTxBufToRadio, 4)
        {
            Function = DataFunction.SingleData;
        }

        [XmlAttribute]
        public DataFunction Function
        {
            get { return (DataFunction)(int)(Params[3].ParamValue ?? 0u); }
            set
            {
                Params[3].ParamValue = (uint)(int)value;
                OnPropertyChanged("Function");
            }
        }
    }
}
