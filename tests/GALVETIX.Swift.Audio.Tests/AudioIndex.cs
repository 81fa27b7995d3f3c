using System.Collections.Generic;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Audio.Calls;

namespace GALVETIX.Swift.Audio.Tests
{
    /// <summary>
    /// Builds an audio index as the device stores it: per entry the tick (little-endian), two
    /// reserved bytes, call type, call state, address type, address length, the address, two
    /// reserved bytes and, for a group call, one byte and the 24-bit group id.
    /// </summary>
    internal class AudioIndex
    {
        private readonly MemoryStream m_stream = new MemoryStream();

        public AudioIndex Entry(uint tick, CallControlTypes type, CallControlStates state, XcmpAddressTypes addressType, byte[] address, int groupId = 0)
        {
            m_stream.WriteLeUInt32(tick);
            m_stream.WriteByte(0);
            m_stream.WriteByte(0);
            m_stream.WriteByte((byte)type);
            m_stream.WriteByte((byte)state);
            m_stream.WriteByte((byte)addressType);
            m_stream.WriteByte((byte)address.Length);
            m_stream.Write(address, 0, address.Length);
            m_stream.WriteBeUInt16(0);
            if (type == CallControlTypes.GroupCall)
            {
                m_stream.WriteByte(0);
                m_stream.WriteBeUInt24((uint)groupId);
            }

            return this;
        }

        /// <summary>
        /// An entry whose caller is a MOTOTRBO radio id (3 bytes, big-endian).
        /// </summary>
        public AudioIndex Radio(uint tick, CallControlTypes type, CallControlStates state, int radioId, int groupId = 0)
        {
            return Entry(tick, type, state, XcmpAddressTypes.MototrboId, new[] { (byte)(radioId >> 16), (byte)(radioId >> 8), (byte)radioId }, groupId);
        }

        public byte[] ToArray()
        {
            return m_stream.ToArray();
        }

        public static List<AudioCall> Parse(byte[] index, uint startTick, uint endTick, Gps.ActivityTimeSessionsV3 sessions)
        {
            var calls = new List<AudioCall>();
            SwiftSdAudioCall.ParseIndex(index, calls, startTick, endTick, sessions);
            return calls;
        }
    }
}
