using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    /// <summary>
    /// A one-bit Modbus tag (coil or discrete input).
    /// </summary>
    [XmlType("PlcBoolTag")]
    public class SwiftElPlcBoolTag : SwiftElPlcTag
    {
        private ModbusDataTypes m_dataType = ModbusDataTypes.Coil;

        /// <summary>
        /// Only coils can be written.
        /// </summary>
        public override bool Settable => m_dataType == ModbusDataTypes.Coil;

        [XmlAttribute]
        public override ModbusDataTypes DataType
        {
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        public override EPackAlgorithm PackAlgorithm => EPackAlgorithm.Bit;
    }
}
