/*
 * Defines the action that sends the data buffer to a serial port. It uses the
 * SendTxBufToSerialPort function ID with one slot, which holds the port choice as a uint and
 * defaults to UART.
 */
using GALVETIX.Swift.EL.Attributes;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    [ElItemLocalization(ElCulture.En, "Send data buffer to Serial Port", "Send Data to Serial Port")]
    [ElItemLocalization(ElCulture.Ru, "Послать данные буфера в Serial Port", "Отправить данные в Serial Port")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [XmlType("TxData_Send_SerialPort")]
    public class SwiftElFuncSendSerialData : SwiftElFincEx
    {
        public SwiftElFuncSendSerialData() : base(SwiftExFunID.SendTxBufToSerialPort, 1)
        {
            Params[0].ParamValue = (uint) SerialPortId.UART;
        }

        public enum SerialPortId
        {
            UART = 0,
            RS232 = 1,
            RS485 = 2
        }

        [XmlAttribute("PortId")]
        public SerialPortId PortId
        {
            // The value is cast straight to the enum without byte narrowing. The cast does not
            // check range, so a stored 3 comes back as an unnamed SerialPortId value.
            get { return (SerialPortId) Params[0].ParamValue.Value; }
            set
            {
                Params[0].ParamValue = (uint) value;
                OnPropertyChanged("PortId");
            }
        }
    }
}
