using System.ComponentModel;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// One line of a record: its decoded samples (-1 to 1) and whether it is muted. The track
    /// lines view lists the channels of the current record.
    /// </summary>
    public class PlayerChannel : INotifyPropertyChanged
    {
        private bool m_muted;

        public PlayerChannel(int number, float[] samples)
        {
            Number = number;
            Samples = samples;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 1 for the first channel of the record.
        /// </summary>
        public int Number { get; }

        public float[] Samples { get; }

        /// <summary>
        /// A muted channel is left out of the mix.
        /// </summary>
        public bool Muted
        {
            get { return m_muted; }
            set
            {
                m_muted = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Muted)));
            }
        }
    }
}
