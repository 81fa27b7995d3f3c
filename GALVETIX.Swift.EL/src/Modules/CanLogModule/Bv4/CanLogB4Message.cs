/*
 * Base for messages exchanged with a CAN-LOG B4. It fixes the opcode at construction, keeps the
 * owning module in Owner, and holds a parent that SetParent stores and GetParent returns. The
 * XmlInclude attributes let XmlSerializer handle CanLogB4Value and CanLogB4CommandMessage
 * instances through this base type, and ToString shows the opcode name.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    [XmlInclude(typeof(CanLogB4Value))]
    [XmlInclude(typeof(CanLogB4CommandMessage))]
    public abstract class CanLogB4Message
    {
        /// <summary>
        /// First byte of every message to the CAN-LOG B4 (as the set-interval and set-program
        /// messages write it).
        /// </summary>
        protected const byte Header = 0xC7;

        private IElParent m_parent;

        protected CanLogB4Message(CanLogV4Opcodes opcode)
        {
            Opcode = opcode;
        }

        public CanLogV4Opcodes Opcode { get; }
        internal CanLogB4Module Owner { get; set; }

        public IElParent GetParent()
        {
            return m_parent;
        }

        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        public override string ToString()
        {
            return Opcode.ToString();
        }
    }
}
