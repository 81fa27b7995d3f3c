/*
 * Wraps an audio settings object for binding, reading and writing its nullable fields directly.
 * Each gain is exposed twice: once as a slider position offset by 10 from the stored value and
 * once as the stored value itself. The position setters raise change notices for both, so the two
 * views stay in step. Channel and preamplifier settings pass straight through.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using GALVETIX.Swift.Configurations.Models.Audio;

namespace GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels
{
    public class AudioSettingsViewModel : INotifyPropertyChanged
    {
        private readonly AudioSettingsBase m_configuration;

        /// <summary>
        /// These hold the slider positions, not the stored gains. They start at the stored gain
        /// plus 10, or at 0 when the configuration holds no gain.
        /// </summary>
        private int m_adcGainPosition;
        private int m_dacGainPosition;

        public AudioSettingsViewModel(AudioSettingsBase audioSettings)
        {
            m_configuration = audioSettings;
            if (m_configuration.AdcGain.HasValue)
            {
                // For example, a stored AdcGain of -4 starts the slider at 6.
                m_adcGainPosition = m_configuration.AdcGain.Value + 10;
            }
            if (m_configuration.DacGain.HasValue)
            {
                m_dacGainPosition = m_configuration.DacGain.Value + 10;
            }
        }

        public int AdcGain
        {
            get
            {
                return m_adcGainPosition;
            }
            set
            {
                m_adcGainPosition = value;
                // Writing a position always stores a gain, even if none was stored before; for
                // example, position 15 stores 5. The sbyte cast assumes value - 10 lies between
                // -128 and 127.
                m_configuration.AdcGain = (sbyte)(value - 10);
                OnPropertyChanged(nameof(AdcGainRealy));
                OnPropertyChanged(nameof(AdcGain));

            }
        }

        public int AdcGainRealy
        {
            get
            {
                if (!m_configuration.AdcGain.HasValue)
                {
                    return 0;
                }
                return m_configuration.AdcGain.Value;
            }
            set
            {
                // Writes are dropped while no gain is stored, so this setter never creates a gain;
                // only the AdcGain position setter does.
                if (m_configuration.AdcGain.HasValue)
                {
                    m_configuration.AdcGain = (sbyte)value;
                    OnPropertyChanged(nameof(AdcGainRealy));
                }
            }
        }
        public int DacGain
        {
            get
            {
                return m_dacGainPosition;
            }
            set
            {
                m_dacGainPosition = value;
                // This uses the same mapping as AdcGain; for example, position 0 stores -10.
                m_configuration.DacGain = (sbyte)(value - 10);
                OnPropertyChanged(nameof(DacGain));
                OnPropertyChanged(nameof(DacGainRealy));
            }
        }

        public int DacGainRealy
        {
            get
            {
                if (!m_configuration.DacGain.HasValue)
                {
                    return 0;
                }
                return m_configuration.DacGain.Value;
            }
            set
            {
                if (m_configuration.DacGain.HasValue)
                {
                    m_configuration.DacGain = (sbyte)value;
                    OnPropertyChanged(nameof(DacGainRealy));
                }
            }
        }

        public AdcPreampliferGains AdcPreampliferGain
        {
            // This reads .Value directly, so the configuration must hold a preamplifier gain or
            // the nullable throws.
            get { return m_configuration.AdcPreampliferGain.Value; }
            set
            {
                m_configuration.AdcPreampliferGain = value;
                OnPropertyChanged(nameof(AdcPreampliferGain));
            }
        }
        public Visibility AudioChannelVisible
        {
            get
            {
                // The row is hidden when the configuration has no channel setting at all.
                if (!m_configuration.AudioChannel.HasValue)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        public bool AudioChannel
        {
            get
            {
                // This is true only for a stored Right channel, and an absent channel reads as
                // false. The setter always stores Left or Right, so toggling fills in an unset
                // channel.
                return m_configuration.AudioChannel != null && m_configuration.AudioChannel.HasValue &&
                       m_configuration.AudioChannel == AutioChannels.Right;
            }
            set
            {
                m_configuration.AudioChannel = value ? AutioChannels.Right : AutioChannels.Left;
                OnPropertyChanged(nameof(AudioChannel));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every call in this class passes the property name explicitly, so CallerMemberName only
        /// supplies the default.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
