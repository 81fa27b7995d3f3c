using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using NS.Audio;
using SilentAudioOutput;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// The player behind the windows: the track list, the record that plays, and the output
    /// device with its speakers. Records play one after another down the list; with Repeat on,
    /// the first follows the last. Without an output device (a system other than Windows) the
    /// audio goes to a silent stand-in that keeps the pace.
    /// </summary>
    public class WPFPlayerManager : INotifyPropertyChanged
    {
        private static readonly WPFPlayerManager s_instance = new WPFPlayerManager();

        private PlayerRecord m_current;
        private RecordSampleProvider m_provider;
        private IWavePlayer m_output;
        private bool m_isPlaying;
        private bool m_repeat;
        private double m_volume = 1.0;
        private bool m_isMuted;

        public WPFPlayerManager()
        {
            Records = new ObservableCollection<PlayerRecord>();
            AudioDevice = AudioDeviceInfo.GetPlayers().FirstOrDefault();
            LeftSpeakerOn = true;
            RightSpeakerOn = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public static WPFPlayerManager Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The track list, in the order the files were added.
        /// </summary>
        public ObservableCollection<PlayerRecord> Records { get; }

        /// <summary>
        /// The record that plays or is ready to. Choosing another one plays it.
        /// </summary>
        public PlayerRecord CurrentRecord
        {
            get { return m_current; }
            set
            {
                if (value != null && value != m_current)
                {
                    open(value);
                    Play();
                }
            }
        }

        public bool IsPlaying
        {
            get { return m_isPlaying; }
            private set
            {
                m_isPlaying = value;
                notify(nameof(IsPlaying));
            }
        }

        public TimeSpan Duration
        {
            get { return m_current == null ? TimeSpan.Zero : m_current.Duration; }
        }

        /// <summary>
        /// Where the current record plays; setting it seeks.
        /// </summary>
        public TimeSpan Position
        {
            get { return m_provider == null ? TimeSpan.Zero : TimeSpan.FromSeconds((double)m_provider.Position / m_current.SampleRate); }
            set
            {
                if (m_provider != null)
                {
                    m_provider.Position = (long)(value.TotalSeconds * m_current.SampleRate);
                }
            }
        }

        public bool Repeat
        {
            get { return m_repeat; }
            set
            {
                m_repeat = value;
                notify(nameof(Repeat));
            }
        }

        /// <summary>
        /// 0 to 1.
        /// </summary>
        public double Volume
        {
            get { return m_volume; }
            set
            {
                m_volume = Math.Max(0.0, Math.Min(1.0, value));
                applyVolume();
                notify(nameof(Volume));
            }
        }

        public bool IsMuted
        {
            get { return m_isMuted; }
            set
            {
                m_isMuted = value;
                applyVolume();
                notify(nameof(IsMuted));
            }
        }

        /// <summary>
        /// The output device; null where the system has none.
        /// </summary>
        public AudioDeviceInfo AudioDevice { get; private set; }

        public bool LeftSpeakerOn { get; private set; }

        public bool RightSpeakerOn { get; private set; }

        /// <summary>
        /// What the audio settings chose. Another device takes over the record where it is, playing
        /// or not.
        /// </summary>
        public void SetAudioSettings(AudioDeviceInfo device, bool leftSpeakerOn, bool rightSpeakerOn)
        {
            bool otherDevice = device != AudioDevice;
            AudioDevice = device;
            LeftSpeakerOn = leftSpeakerOn;
            RightSpeakerOn = rightSpeakerOn;
            if (m_provider != null)
            {
                m_provider.LeftSpeakerOn = leftSpeakerOn;
                m_provider.RightSpeakerOn = rightSpeakerOn;
            }
            if (otherDevice && m_current != null)
            {
                bool playing = IsPlaying;
                TimeSpan position = Position;
                open(m_current);
                Position = position;
                if (playing)
                {
                    Play();
                }
            }
        }

        /// <summary>
        /// Adds the files to the end of the track list and plays the first of them. A file already
        /// in the list is not added again; it is played where it stands.
        /// </summary>
        public void AddRecords(List<string> files)
        {
            PlayerRecord first = null;
            foreach (string file in files)
            {
                string path = Path.GetFullPath(file);
                PlayerRecord record = Records.FirstOrDefault(r => string.Equals(r.FilePath, path, StringComparison.OrdinalIgnoreCase));
                if (record == null)
                {
                    record = RecordLoader.Load(path);
                    Records.Add(record);
                }
                if (first == null)
                {
                    first = record;
                }
            }
            if (first != null)
            {
                open(first);
                Play();
            }
        }

        /// <summary>
        /// Plays on from where the record stands; a record played to its end starts again. With
        /// nothing chosen, the first of the list plays.
        /// </summary>
        public void Play()
        {
            if (m_current == null)
            {
                if (Records.Count == 0)
                {
                    return;
                }
                open(Records[0]);
            }
            if (m_provider.Position >= m_current.Length)
            {
                m_provider.Position = 0;
            }
            m_output.Play();
            IsPlaying = true;
        }

        public void Pause()
        {
            if (m_output != null && IsPlaying)
            {
                m_output.Pause();
                IsPlaying = false;
            }
        }

        /// <summary>
        /// Stops and goes back to the start of the record.
        /// </summary>
        public void Stop()
        {
            if (m_output == null)
            {
                return;
            }
            m_provider.Position = 0;
            m_output.Stop();
            IsPlaying = false;
        }

        /// <summary>
        /// The next record of the list (after the last, the first, with Repeat on); it plays if
        /// the player was playing.
        /// </summary>
        public void Next()
        {
            int index = m_current == null ? -1 : Records.IndexOf(m_current);
            if (index + 1 < Records.Count)
            {
                moveTo(Records[index + 1]);
            }
            else if (Repeat && Records.Count > 0)
            {
                moveTo(Records[0]);
            }
        }

        /// <summary>
        /// The record before (before the first, the last, with Repeat on).
        /// </summary>
        public void Preview()
        {
            int index = m_current == null ? Records.Count : Records.IndexOf(m_current);
            if (index > 0)
            {
                moveTo(Records[index - 1]);
            }
            else if (Repeat && Records.Count > 0)
            {
                moveTo(Records[Records.Count - 1]);
            }
        }

        private void moveTo(PlayerRecord record)
        {
            bool playing = IsPlaying;
            open(record);
            if (playing)
            {
                Play();
            }
        }

        private void open(PlayerRecord record)
        {
            closeOutput();
            m_current = record;
            m_provider = new RecordSampleProvider(record)
            {
                LeftSpeakerOn = LeftSpeakerOn,
                RightSpeakerOn = RightSpeakerOn,
            };
            applyVolume();
            m_output = AudioDevice != null ? AudioDevice.CreatePlayer() : new SilentWavePlayer();
            m_output.PlaybackStopped += output_PlaybackStopped;
            m_output.Init(new SampleToWaveProvider16(m_provider));
            IsPlaying = false;
            notify(nameof(CurrentRecord));
            notify(nameof(Duration));
        }

        private void closeOutput()
        {
            if (m_output != null)
            {
                m_output.PlaybackStopped -= output_PlaybackStopped;
                m_output.Dispose();
                m_output = null;
            }
        }

        /// <summary>
        /// The output stops by itself at the end of the record: the next record plays, else the
        /// player stops at the start of this one. A stop asked for (Stop, another record) is not
        /// an end.
        /// </summary>
        private void output_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            if (sender != m_output || m_provider.Position < m_current.Length)
            {
                return;
            }
            int index = Records.IndexOf(m_current);
            if (index + 1 < Records.Count)
            {
                open(Records[index + 1]);
                Play();
            }
            else if (Repeat && Records.Count > 0)
            {
                open(Records[0]);
                Play();
            }
            else
            {
                m_provider.Position = 0;
                IsPlaying = false;
            }
        }

        private void applyVolume()
        {
            if (m_provider != null)
            {
                m_provider.Volume = m_isMuted ? 0f : (float)m_volume;
            }
        }

        private void notify(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
