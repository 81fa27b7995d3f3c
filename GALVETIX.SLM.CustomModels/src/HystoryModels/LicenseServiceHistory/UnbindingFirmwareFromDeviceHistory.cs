/*
 * Records that a firmware was unbound from a device, keeping the firmware and device names.
 * Serialize writes the object as XML text with a DataContractSerializer. Deserialize parses such
 * text and copies both names onto this instance. ToString turns the two names into one fixed-form
 * message.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class UnbindingFirmwareFromDeviceHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// Both names start empty and the setters ignore null, so a null constructor argument reads
        /// back as an empty string.
        /// </summary>
        private string _unbindingFirmwareName = string.Empty;
        private string _deviceName = string.Empty;

        #endregion

        #region Properties

        [DataMember]
        public string UnbindingFirmwareName
        {
            get { return _unbindingFirmwareName; }
            set
            {
                if (value == null)
                    return;

                _unbindingFirmwareName = value;
            }
        }

        [DataMember]
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (value == null)
                    return;

                _deviceName = value;
            }
        }

        #endregion

        #region Constructor

        public UnbindingFirmwareFromDeviceHistory(
            string unbindingFirmwareName,
            string deviceName)
        {
            UnbindingFirmwareName = unbindingFirmwareName;
            DeviceName = deviceName;
        }

        public UnbindingFirmwareFromDeviceHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.UnbindingFirmwareFromDevice; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(UnbindingFirmwareFromDeviceHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // The flush moves any buffered XML into the StringWriter before its contents
                    // are returned.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(UnbindingFirmwareFromDeviceHistory));
            // Malformed text makes the reader or serializer throw before either name is copied.
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                var firDevHistory = dcs.ReadObject(reader) as UnbindingFirmwareFromDeviceHistory;

                // A null result changes nothing; a name missing from the XML arrives as null, and
                // the setter keeps the current value.
                if (firDevHistory != null) {
                    UnbindingFirmwareName = firDevHistory.UnbindingFirmwareName;
                    DeviceName = firDevHistory.DeviceName;
                }
            }
        }

        public override string ToString()
        {
            // Example: firmware 12 and device D1 give "Прошивка №12 отвязана от устройства D1";
            // empty names leave gaps in the sentence.
            return $"Прошивка №{UnbindingFirmwareName} отвязана от устройства {DeviceName}";
        }
    }
}
