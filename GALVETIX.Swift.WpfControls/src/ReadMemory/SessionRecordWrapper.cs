using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using GALVETIX.Audio.Enterprise.Enginee.Info;
using GALVETIX.Common;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.Audio.Calls;

namespace GALVETIX.Swift.WpfControls.ReadMemory
{
    /// <summary>
    /// A recorded call read from the device, with the files its download leaves in the temporary
    /// folder: the audio as read (VoiceFileNameOriginal), the same audio in a TNA container
    /// (VoiceFileNameTna) and its codec and duration (VoiceFileNameCodec, this object's XML). The
    /// files are named after the call's tick, so a later read of the same call finds them.
    /// </summary>
    public class SessionRecordWrapper : INotifyPropertyChanged, ISerializeXml
    {
        private EnumLoadState m_loadState = EnumLoadState.NotLoaded;
        private Exception m_exceptionValue;

        public SessionRecordWrapper(AudioCall session, string tempFolder)
        {
            Session = session;
            Duration = new TimeSpanCustom(session.Duration);
            CodecId = (byte)session.Codec;
            string name = string.Format(CultureInfo.InvariantCulture, "Voice_{0:X8}", session.TickNumber);
            VoiceFileNameOriginal = Path.Combine(tempFolder, name + ".voice");
            VoiceFileNameTna = Path.Combine(tempFolder, name + ".tna");
            VoiceFileNameCodec = Path.Combine(tempFolder, name + ".xml");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public AudioCall Session { get; private set; }

        /// <summary>
        /// The conversation the call belongs to: calls that go on one another share it.
        /// </summary>
        public int SessionId { get; set; }

        /// <summary>
        /// The earliest call of the same conversation.
        /// </summary>
        public SessionRecordWrapper FirstCallRecord { get; set; }

        public SuperSessionWrapper Parent { get; set; }

        public string SessionDescription { get; set; }

        /// <summary>
        /// The conversation as a text: its first call's start, caller and called party.
        /// </summary>
        public string SessionDescriptionProperty
        {
            get
            {
                SessionRecordWrapper first = FirstCallRecord ?? this;
                return string.Format("{0:g} {1} -> {2}", first.CallDateNotNull, first.CallerId, first.CalledId);
            }
        }

        /// <summary>
        /// The call's start; DateTime.MinValue while the device gave it no date.
        /// </summary>
        public DateTime CallDateNotNull
        {
            get { return Session.CallDateTime ?? DateTime.MinValue; }
        }

        public DateTime FinishCallDate
        {
            get { return CallDateNotNull.Add(Duration.TimespanValue); }
        }

        public CallControlTypes CallType
        {
            get { return Session.CallType; }
        }

        public int CallerId
        {
            get { return Session.Source; }
        }

        public int CalledId
        {
            get { return Session.Destination; }
        }

        public uint TickNumber
        {
            get { return Session.TickNumber; }
        }

        public TimeSpanCustom Duration { get; set; }

        public byte CodecId { get; set; }

        public EnumLoadState LoadState
        {
            get { return m_loadState; }
            set
            {
                m_loadState = value;
                onPropertyChanged("LoadState");
            }
        }

        public Exception ExceptionValue
        {
            get { return m_exceptionValue; }
            set
            {
                m_exceptionValue = value;
                onPropertyChanged("ExceptionValue");
            }
        }

        public string VoiceFileNameOriginal { get; private set; }

        public string VoiceFileNameTna { get; private set; }

        public string VoiceFileNameCodec { get; private set; }

        public bool AllFilesExists
        {
            get { return File.Exists(VoiceFileNameOriginal) && File.Exists(VoiceFileNameTna) && File.Exists(VoiceFileNameCodec); }
        }

        /// <summary>
        /// The audio file being read into a container, kept open between calls of the writer.
        /// </summary>
        public FileStream OriginalFSForRead { get; set; }

        public AudioSessionInfo AudioSessionInfo { get; set; }

        public AudioChannelInfo ChannelInfo { get; set; }

        public Guid ChannelGuid { get; set; }

        /// <summary>
        /// Takes an earlier download of the call from the temporary folder: with all three files
        /// there, the codec and duration are read back and the call counts as loaded.
        /// </summary>
        public bool LoadVoiceFromFileIfPossible()
        {
            if (!AllFilesExists)
            {
                return false;
            }
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(VoiceFileNameCodec);
                DeserializeXml(document.OuterXml);
            }
            catch (Exception)
            {
                return false;
            }
            LoadState = EnumLoadState.Loaded;
            return true;
        }

        public string SerializeXml(string title)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(title);
            document.AppendChild(root);
            Xml_Helper.AddValue(root, "TickNumber", TickNumber.ToString(CultureInfo.InvariantCulture));
            Xml_Helper.AddValue(root, "CodecId", (int)CodecId);
            Xml_Helper.AddValue(root, "DurationMs", Duration.TimespanValue.TotalMilliseconds);
            return Xml_Helper.SerializeXml(document);
        }

        public void DeserializeXml(string source)
        {
            XmlNode root = Xml_Helper.LoadXmlDocum(source).DocumentElement;
            CodecId = (byte)(Xml_Helper.GetValueInt(root, "CodecId", CodecId) ?? CodecId);
            double? duration = Xml_Helper.GetValueDouble(root, "DurationMs", null);
            if (duration.HasValue)
            {
                Duration = new TimeSpanCustom(TimeSpan.FromMilliseconds(duration.Value));
            }
        }

        private void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
