using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    /// <summary>
    /// A numeric Modbus tag (input or holding register) in the given byte format.
    /// </summary>
    [XmlType("PlcNumberTag")]
    public class SwiftElPlcNumberTag : SwiftElPlcTag
    {
        private ModbusDataTypes m_dataType = ModbusDataTypes.HoldingRegister;

        /// <summary>
        /// Only holding registers can be written.
        /// </summary>
        public override bool Settable => m_dataType == ModbusDataTypes.HoldingRegister;

        [XmlAttribute]
        public override ModbusDataTypes DataType
        {
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        [XmlAttribute("Pack")]
        public EPackAlgorithm Pack { get; set; } = EPackAlgorithm.BeUInt16;

        public override EPackAlgorithm PackAlgorithm => Pack;
    }
}
