using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;

namespace GALVETIX.Swift.EL.Settings
{
    /// <summary>
    /// How the device reports its position: retransmission, what a report holds, and the
    /// distance, direction and time steps that save, add and send reports.
    /// </summary>
    public class ReportSettings : INotifyPropertyChanged
    {
        private byte m_retransmitCount = 3;
        private ushort m_retransmitDelay = 15;
        private TriggerFeature m_triggerFeature;
        private ushort m_minDeltaPosForSave = 50;
        private PositionElements m_positionElements;
        private ushort m_minDeltaPosForAddReport = 250;
        private ushort m_minDirectionDeltaForAddReport = 20;
        private uint m_intervalForAdding = 6000;
        private uint m_reportPeriod = 120;
        private ushort m_minDeltaPosForTransferReport = 1000;
        private byte m_reportVersion = 6;

        public event PropertyChangedEventHandler PropertyChanged;

        [XmlAttribute]
        public byte RetransmitCount { get => m_retransmitCount; set { m_retransmitCount = value; OnPropertyChanged(); } }

        /// <summary>Seconds between retransmissions.</summary>
        [XmlAttribute]
        public ushort RetransmitDelay { get => m_retransmitDelay; set { m_retransmitDelay = value; OnPropertyChanged(); } }

        [XmlAttribute]
        public TriggerFeature TriggerFeature { get => m_triggerFeature; set { m_triggerFeature = value; OnPropertyChanged(); } }

        /// <summary>Metres moved before a position is saved.</summary>
        [XmlAttribute]
        public ushort MinDeltaPosForSave { get => m_minDeltaPosForSave; set { m_minDeltaPosForSave = value; OnPropertyChanged(); } }

        [XmlAttribute]
        public PositionElements PositionElements { get => m_positionElements; set { m_positionElements = value; OnPropertyChanged(); } }

        /// <summary>Metres moved before a position is added to the report.</summary>
        [XmlAttribute]
        public ushort MinDeltaPosForAddReport { get => m_minDeltaPosForAddReport; set { m_minDeltaPosForAddReport = value; OnPropertyChanged(); } }

        /// <summary>Degrees of direction change before a position is added to the report.</summary>
        [XmlAttribute]
        public ushort MinDirectionDeltaForAddReport { get => m_minDirectionDeltaForAddReport; set { m_minDirectionDeltaForAddReport = value; OnPropertyChanged(); } }

        /// <summary>Milliseconds between positions added to the report.</summary>
        [XmlAttribute]
        public uint IntervalForAdding { get => m_intervalForAdding; set { m_intervalForAdding = value; OnPropertyChanged(); } }

        /// <summary>Seconds between reports sent.</summary>
        [XmlAttribute]
        public uint ReportPeriod { get => m_reportPeriod; set { m_reportPeriod = value; OnPropertyChanged(); } }

        /// <summary>Metres moved before the report is sent.</summary>
        [XmlAttribute]
        public ushort MinDeltaPosForTransferReport { get => m_minDeltaPosForTransferReport; set { m_minDeltaPosForTransferReport = value; OnPropertyChanged(); } }

        /// <summary>
        /// Format of the reports: 6, or 7 with the time kept in step with the RalreNex server.
        /// </summary>
        [XmlAttribute]
        public byte ReportVersion { get => m_reportVersion; set { m_reportVersion = value; OnPropertyChanged(); } }

        /// <summary>
        /// The function that applies these settings on the device.
        /// </summary>
        public SwiftElSetReportParams ElFunApply()
        {
            return new SwiftElSetReportParams { ReportSetting = this };
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
