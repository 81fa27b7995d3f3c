using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// A global variable holding Lenth values of its type one after another.
    /// </summary>
    [XmlType(TypeName = "MemoryArray")]
    public class SwiftElGlobalMemoryArray : SwiftElGlobalVariable
    {
        private ushort m_lenth = 1;

        [XmlAttribute("Length")]
        public ushort Lenth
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
        /// A function that reads the element at index (a register) into register.
        /// </summary>
        public SwiftElExtFuncReadArrayVarIdx ElFunGet(TGlobalRWVariable register, TGlobalRWVariable index)
        {
            return new SwiftElExtFuncReadArrayVarIdx { Variable = Name, Index = index, Register = register };
        }

        /// <summary>
        /// A function that writes value into the element at index (a register).
        /// </summary>
        public SwiftElExtFuncWriteArrayVarIdx ElFunSet(Objects.SwiftElParam value, TGlobalRWVariable index)
        {
            return new SwiftElExtFuncWriteArrayVarIdx { Variable = Name, Index = index, Value = value };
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
