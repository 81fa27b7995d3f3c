using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Functions.ArithmeticFunctions
{
    /// <summary>
    /// Base of the operations on a writable global variable. All share the Arithmetic function ID;
    /// bits 5 to 7 of the header carry the ArithmeticType, the next byte the variable (5 bits,
    /// 31 escapes to one more byte) and the action (3 bits).
    /// </summary>
    public abstract class SwiftElFuncArithmetic : SwiftElFunction
    {
        private TGlobalRWVariable m_variable;

        protected SwiftElFuncArithmetic()
            : base(SwiftFunID.Arithmetic)
        {
        }

        [XmlAttribute]
        public TGlobalRWVariable Variable
        {
            get { return m_variable; }
            set
            {
                m_variable = value;
                OnPropertyChanged("Variable");
            }
        }

        internal void RenderHeader(Stream stream, ArithmeticType type, byte action)
        {
            stream.WriteByte((byte)((byte)FunID | (byte)type << 5));
            if ((byte)Variable < 31)
                stream.WriteByte((byte)((byte)Variable | action << 5));
            else
            {
                stream.WriteByte((byte)(31 | action << 5));
                stream.WriteByte((byte)((byte)Variable - 31));
            }
        }
    }
}
