/*
 * Builds a MODBUS request frame as a chain of transmit-buffer functions, each rendered in turn
 * into one output stream. The frame is allocated first. It then gets an optional three-word TCP
 * header, followed by slave id, function, address and quantity in frame order. The four parameter
 * properties attach each assigned SwiftElParam to this request, so the parameters are owned by the
 * function that renders them.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
    [ElItemLocalization(ElCulture.En, "MODBUS Request", "MODBUS Request")]
    [XmlType]
    public class SwiftElFunModbusRequest : SwiftElFunction
    {
        /// <summary>
        /// Total frame size with the TCP header: three 16-bit header words (6 bytes) plus slave id
        /// 1, function 1, address 2 and quantity 2 (6 bytes) gives 12.
        /// </summary>
        public const byte Length = 12;
        private SwiftElParam m_slaveId = 0;
        private SwiftElParam m_function = (byte)1;
        private SwiftElParam m_address = 0;
        private SwiftElParam m_quantity = (byte)1;
        private bool m_tcp;

        public bool Tcp
        {
            get { return m_tcp; }
            set
            {
                // Raises no change notification when the value is unchanged. The parameter setters
                // below notify on every assignment.
                if (m_tcp == value) return;
                m_tcp = value;
                OnPropertyChanged();
            }
        }

        public SwiftElParam SlaveId
        {
            get { return m_slaveId; }
            set
            {
                m_slaveId = value;
                // A null parameter is stored as it is and still raises the change notification;
                // only a non-null one gets an owner name and a parent.
                if (!Equals(m_slaveId, null))
                {
                    m_slaveId.OwnerPropertyName = "SlaveId";
                    m_slaveId.SetParent(this);
                }
                OnPropertyChanged();
            }
        }

        public SwiftElParam Function
        {
            get { return m_function; }
            set
            {
                m_function = value;
                if (!Equals(m_function, null))
                {
                    m_function.OwnerPropertyName = "Function";
                    m_function.SetParent(this);
                }
                OnPropertyChanged();
            }
        }

        public SwiftElParam Address
        {
            get { return m_address; }
            set
            {
                m_address = value;
                if (!Equals(m_address, null))
                {
                    m_address.OwnerPropertyName = "Address";
                    m_address.SetParent(this);
                }
                OnPropertyChanged();
            }
        }

        public SwiftElParam Quantity
        {
            get { return m_quantity; }
            set
            {
                m_quantity = value;
                if (!Equals(m_quantity, null))
                {
                    m_quantity.OwnerPropertyName = "Quantity";
                    m_quantity.SetParent(this);
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each call writes straight into the stream, so the order of these calls is the byte order
        /// of the frame; swapping two writes would reorder the fields on the wire.
        /// </summary>
        public override void RenderParameters(Stream stream)
        {
            //
            // Пишем заголовок, если нужно.
            //
            if (m_tcp)
            {
                // With the header, the whole 12-byte frame is allocated, and then the header words
                // are written as big-endian literals 0, 0 and 6. The 6 equals the byte count of
                // the fields that follow: 1 + 1 + 2 + 2.
                SwiftElTxBuffer.ElFunAllocate(Length).RenderParameters(stream);
                SwiftElTxBuffer.ElFunWriteStream(0, TPackAlgorithm.BeUInt16).RenderParameters(stream);
                SwiftElTxBuffer.ElFunWriteStream(0, TPackAlgorithm.BeUInt16).RenderParameters(stream);
                SwiftElTxBuffer.ElFunWriteStream(6, TPackAlgorithm.BeUInt16).RenderParameters(stream);
            }
            else
            {
                // Without the header, 12 - 4 = 8 bytes are allocated before the fields are
                // written.
                SwiftElTxBuffer.ElFunAllocate((byte)(Length - 4)).RenderParameters(stream);
            }

            // Пишем данные
            var fun = SwiftElTxBuffer.ElFunWriteStream(SlaveId, TPackAlgorithm.Byte);
            // The write functions built from parameters are parented to this request before
            // rendering. The header writes above use literal numbers and are rendered without a
            // parent.
            fun.SetParent(this);
            fun.RenderParameters(stream);

            var handlerFun = SwiftElTxBuffer.ElFunWriteStream(Function, TPackAlgorithm.Byte);
            handlerFun.SetParent(this);
            handlerFun.RenderParameters(stream);
            
            // Address and quantity are written as big-endian 16-bit values, while slave id and
            // function take one byte each.
            var addressFun = SwiftElTxBuffer.ElFunWriteStream(Address, TPackAlgorithm.BeUInt16);
            addressFun.SetParent(this);
            addressFun.RenderParameters(stream);

            var quantityFun = SwiftElTxBuffer.ElFunWriteStream(Quantity, TPackAlgorithm.BeUInt16);
            quantityFun.SetParent(this);
            quantityFun.RenderParameters(stream);
        }
    }
}
