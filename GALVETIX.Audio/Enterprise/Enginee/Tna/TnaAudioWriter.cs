// Stand-in for the TNA audio container writer of the maker's audio engine, which no registry
// serves and whose file layout no file of this project gives. It keeps the writer's rules (a frame
// belongs to an open session, its audio to open channels of that session) and writes the audio of
// every frame, channel after channel, one frame after another: the plain frame stream that the
// RalreNex player (019) plays. Sessions, channels and their parameters are checked, not written.
using System;
using System.Collections.Generic;
using System.IO;
using GALVETIX.Audio.Enterprise.Enginee.Info;

namespace GALVETIX.Audio.Enterprise.Enginee.Tna
{
    public class TnaAudioWriter : IDisposable
    {
        private readonly HashSet<AudioSessionInfo> m_sessions = new HashSet<AudioSessionInfo>();
        private readonly HashSet<AudioChannelInfo> m_channels = new HashSet<AudioChannelInfo>();
        private Stream m_stream;

        /// <summary>
        /// Writes to the stream from its current position; the stream stays the caller's.
        /// </summary>
        public void Open(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            m_stream = stream;
        }

        public void OpenSession(AudioSessionInfo session)
        {
            checkOpen();
            if (!m_sessions.Add(session))
            {
                throw new InvalidOperationException("The session is open already.");
            }
        }

        public void OpenChannel(AudioChannelInfo channel)
        {
            checkOpen();
            if (!m_sessions.Contains(channel.Session))
            {
                throw new InvalidOperationException("The channel's session is not open.");
            }
            if (!m_channels.Add(channel))
            {
                throw new InvalidOperationException("The channel is open already.");
            }
        }

        public void WriteFrame(AudioFrameInfo frame)
        {
            checkOpen();
            if (!m_sessions.Contains(frame.Session))
            {
                throw new InvalidOperationException("The frame's session is not open.");
            }
            foreach (AudioFrameDataInfo data in frame.Data)
            {
                if (!m_channels.Contains(data.Channel))
                {
                    throw new InvalidOperationException("The frame holds audio of a channel that is not open.");
                }
                m_stream.Write(data.Data, 0, data.Data.Length);
            }
        }

        public void CloseChannel(AudioChannelInfo channel)
        {
            m_channels.Remove(channel);
        }

        /// <summary>
        /// Closes the session and the channels still open in it.
        /// </summary>
        public void CloseSession(AudioSessionInfo session)
        {
            m_channels.RemoveWhere(c => c.Session == session);
            m_sessions.Remove(session);
        }

        public void Dispose()
        {
            if (m_stream != null)
            {
                m_stream.Flush();
                m_stream = null;
            }
            m_channels.Clear();
            m_sessions.Clear();
        }

        private void checkOpen()
        {
            if (m_stream == null)
            {
                throw new InvalidOperationException("The writer is not open.");
            }
        }
    }
}
