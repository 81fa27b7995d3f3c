using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Base of the functions that send to the IP capable peripheral of the radio: parameter 0 is
    /// the port; subclasses use the slots from 1 on.
    /// </summary>
    public abstract class SwiftElFuncSendToIpCapablePeripheral : SwiftElFincEx
    {
        protected SwiftElFuncSendToIpCapablePeripheral(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
            Params[0].ParamValue = Objects.Validation.MOTOtrbo.DefaultIpCapablePeripheralPort;
        }

        [XmlAttribute]
        public ushort Port
        {
            get { return (ushort)(Params[0].ParamValue ?? 0u); }
            set
            {
                Params[0].ParamValue = value;
                OnPropertyChanged("Port");
            }
        }
    }
}
