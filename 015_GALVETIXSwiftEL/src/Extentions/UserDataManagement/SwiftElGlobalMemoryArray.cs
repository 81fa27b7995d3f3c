using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// A global variable holding Lenth values of its type one after another.
    /// </summary>
    [XmlType(TypeName = "MemoryArray")]
    public class SwiftElGlobalMemoryArray : SwiftElGlobalVariable
    {
        private byte m_lenth = 1;

        [XmlAttribute("Length")]
        public byte Lenth
        {
            get { return m_lenth; }
            set
            {
                m_lenth = value;
                OnPropertyChanged();
                OnPropertyChanged("VariableType");
            }
        }

        public override int GetValueSize()
        {
            return SizeOf(VariableType) * Lenth;
        }

        /// <summary>
        /// Bytes of one element.
        /// </summary>
        public uint GetElementSize()
        {
            return (uint)SizeOf(VariableType);
        }
    }
}
