using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// A value read from the receive buffer at RxBufOffset in the given pack format. A parameter
    /// renders it as the offset with the format in bits 10 and up and bit 15 set.
    /// </summary>
    public class RxVariable
    {
        [XmlAttribute]
        public TPackAlgorithm VariableType { get; set; }

        [XmlAttribute]
        public uint RxBufOffset { get; set; }

        [XmlIgnore]
        internal string OwnerPropertyName { get; set; }

        [XmlIgnore]
        internal SwiftElConfigurationItem ParentItem { get; set; }

        /// <summary>
        /// Condition: the value at offset in the receive buffer equals value.
        /// </summary>
        public static SwiftElConditionGlobalLogical ElConEqual(TPackAlgorithm type, uint offset, uint value)
        {
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = new RxVariable { VariableType = type, RxBufOffset = offset },
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                SecondOperand = (SwiftElParam)value
            };
        }

        public override string ToString() => $"Rx[{RxBufOffset}]:{VariableType}";
    }
}
