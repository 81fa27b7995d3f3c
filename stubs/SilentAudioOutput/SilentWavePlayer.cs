// STAND-IN: an audio output device (sound card) where the system offers none, as on Linux under
// Mono. It plays nothing aloud: it reads the audio from its source at the pace it would be heard,
// in 20 ms steps, and drops it, so positions, pauses and the end of a track behave as with a real
// device.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace SilentAudioOutput
{
    /// <summary>
    /// A wave player without a device. Like NAudio's players it raises PlaybackStopped when the
    /// source ends or Stop is called, on the synchronization context it was made on.
    /// </summary>
    public class SilentWavePlayer : IWavePlayer
    {
        private readonly SynchronizationContext m_context = SynchronizationContext.Current;
        private readonly object m_sync = new object();
        private IWaveProvider m_source;
        private Thread m_thread;
        private volatile PlaybackState m_state = PlaybackState.Stopped;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public float Volume { get; set; } = 1f;

        public PlaybackState PlaybackState
        {
            get { return m_state; }
        }

        public WaveFormat OutputWaveFormat
        {
            get { return m_source == null ? null : m_source.WaveFormat; }
        }

        public void Init(IWaveProvider waveProvider)
        {
            m_source = waveProvider;
        }

        public void Play()
        {
            lock (m_sync)
            {
                if (m_source == null)
                {
                    throw new InvalidOperationException("Must call Init first");
                }
                if (m_state == PlaybackState.Stopped)
                {
                    m_state = PlaybackState.Playing;
                    m_thread = new Thread(run) { IsBackground = true, Name = "SilentWavePlayer" };
                    m_thread.Start();
                }
                else
                {
                    m_state = PlaybackState.Playing;
                }
                Monitor.PulseAll(m_sync);
            }
        }

        public void Pause()
        {
            lock (m_sync)
            {
                if (m_state == PlaybackState.Playing)
                {
                    m_state = PlaybackState.Paused;
                }
            }
        }

        public void Stop()
        {
            Thread thread;
            lock (m_sync)
            {
                m_state = PlaybackState.Stopped;
                thread = m_thread;
                Monitor.PulseAll(m_sync);
            }
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void run()
        {
            WaveFormat format = m_source.WaveFormat;
            int step = Math.Max(format.BlockAlign, format.AverageBytesPerSecond / 50 / format.BlockAlign * format.BlockAlign);
            var buffer = new byte[step];
            var clock = Stopwatch.StartNew();
            long played = 0;
            Exception error = null;
            try
            {
                while (true)
                {
                    lock (m_sync)
                    {
                        while (m_state == PlaybackState.Paused)
                        {
                            clock.Stop();
                            Monitor.Wait(m_sync);
                        }
                        clock.Start();
                        if (m_state == PlaybackState.Stopped)
                        {
                            break;
                        }
                    }
                    int read = m_source.Read(buffer, 0, step);
                    if (read <= 0)
                    {
                        break;
                    }
                    played += read;
                    // Waits until the audio read so far would have been heard.
                    long due = played * 1000 / format.AverageBytesPerSecond - clock.ElapsedMilliseconds;
                    if (due > 0)
                    {
                        lock (m_sync)
                        {
                            if (m_state == PlaybackState.Playing)
                            {
                                Monitor.Wait(m_sync, (int)due);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
            }
            lock (m_sync)
            {
                m_state = PlaybackState.Stopped;
                if (m_thread == Thread.CurrentThread)
                {
                    m_thread = null;
                }
            }
            raiseStopped(error);
        }

        private void raiseStopped(Exception error)
        {
            var handler = PlaybackStopped;
            if (handler == null)
            {
                return;
            }
            var args = new StoppedEventArgs(error);
            if (m_context == null)
            {
                handler(this, args);
            }
            else
            {
                m_context.Post(state => handler(this, args), null);
            }
        }
    }
}
