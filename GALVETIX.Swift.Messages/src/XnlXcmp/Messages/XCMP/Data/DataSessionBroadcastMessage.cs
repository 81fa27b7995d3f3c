/*
 * Parses and renders the XCMP data session broadcast: a state byte at offset 16, optionally
 * followed by a session id at 17, a big-endian length at 18–19 and that many data bytes from 20.
 * Session id and data travel together, so after parsing Data is null exactly when they are absent,
 * and RenderParameters and Dump emit them only when Data is set.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    public class DataSessionBroadcastMessage : XcmpMessage
    {
        DataState m_state;
        byte m_sessionId;
        byte[] m_data;

        public DataSessionBroadcastMessage(byte[] data) : base(data)
        {
            m_state = (DataState) data[16];
            // A 17-byte buffer carries the state only and leaves Data null; 18 or 19 bytes hold a
            // session id but no room for the length field, so they are rejected.
            if (data.Length > 17)
            {
                m_sessionId = data[17];
                if (data.Length < 20)
                {
                    throw new IndexOutOfRangeException("Xcmp data session message too short. (" + data.Length + ")");
                }
                var dataLngth = data.ReadBeUInt16(18);
                // Example: a 25-byte buffer with length 5 passes (20 + 5 = 25) and copies bytes 20
                // to 24, while length 6 would throw.
                if (20 + dataLngth > data.Length)
                {
                    throw new IndexOutOfRangeException("Xcmp data size exceeds message length. (" + dataLngth + ")");
                }
                m_data = new byte[dataLngth];
                Buffer.BlockCopy(data, 20, m_data, 0, dataLngth);
            }
        }

        /// <summary>
        /// Starts with State at its default value and Data null, so rendering writes only the state
        /// byte until Data is set.
        /// </summary>
        public DataSessionBroadcastMessage() : base(XcmpOperations.Databrdcst)
        {
        }

        public DataState State 
        {
            get
            {
                return m_state;
            }

            set
            {
                m_state = value;
            }
        }

        public byte SessionId
        {
            get
            {
                return m_sessionId;
            }

            set
            {
                m_sessionId = value;
            }
        }

        public byte[] Data
        {
            get
            {
                return m_data;
            }

            set
            {
                m_data = value;
            }
        }

        protected override void RenderParameters(System.IO.Stream stream)
        {
            base.RenderParameters(stream);
            stream.WriteByte((byte)m_state);
            if (m_data != null)
            {
                stream.WriteByte(m_sessionId);
                stream.WriteBeUInt16((ushort)m_data.Length);
                stream.Write(m_data, 0, m_data.Length);
            }
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("State: " + m_state);
            if (m_data != null)
            {
                sb.AppendLine("SessionId: " + m_sessionId);
                sb.AppendLine("Data: 0x" + BitConverter.ToString(m_data));
            }
            return sb.ToString();
        }
    }
}
