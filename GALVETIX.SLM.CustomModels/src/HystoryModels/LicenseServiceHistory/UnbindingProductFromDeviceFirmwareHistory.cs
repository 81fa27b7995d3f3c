/*
 * Records that a product was unbound from a device's firmware, keeping the product's name and code
 * and the firmware and device names. Serialize writes the whole object to XML text through a
 * DataContractSerializer. Deserialize reads that text into a temporary instance and copies its
 * four names onto this one. ToString builds one sentence from them saying that activation of the
 * product on that firmware is forbidden.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    [DataContract]
    public class UnbindingProductFromDeviceFirmwareHistory : IActivitiesHistory
    {
        #region Fields

        /// <summary>
        /// All four names start empty and their setters drop null, so none of them becomes null
        /// through the constructor or Deserialize.
        /// </summary>
        private string _unbindingProductName = string.Empty;
        private string _unbindingProductCode = string.Empty;
        private string _firmwareNameProductUnbindingFrom = string.Empty;
        private string _deviceNameProductUnbindingFrom = string.Empty;
        
        #endregion

        #region Properties

        [DataMember]
        public string UnbindingProductName
        {
            get { return _unbindingProductName; }
            set
            {
                if (value == null)
                    return;

                _unbindingProductName = value;
            }
        }

        [DataMember]
        public string UnbindingProductCode
        {
            get { return _unbindingProductCode; }
            set
            {
                if (value == null)
                    return;

                _unbindingProductCode = value;
            }
        }

        [DataMember]
        public string FirmwareNameProductUnbindingFrom
        {
            get { return _firmwareNameProductUnbindingFrom; }
            set
            {
                if (value == null)
                    return;

                _firmwareNameProductUnbindingFrom = value;
            }
        }

        [DataMember]
        public string DeviceNameProductUnbindingFrom
        {
            get { return _deviceNameProductUnbindingFrom; }
            set
            {
                if (value == null)
                    return;

                _deviceNameProductUnbindingFrom = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Each argument goes through its setter, so a null keeps the empty default instead of
        /// replacing it.
        /// </summary>
        public UnbindingProductFromDeviceFirmwareHistory(
            string unbindingProductName, 
            string unbindingProductCode,
            string firmwareNameProductUnbindingFrom,
            string deviceNameProductUnbindingFrom)
        {
            UnbindingProductName = unbindingProductName;
            UnbindingProductCode = unbindingProductCode;
            FirmwareNameProductUnbindingFrom = firmwareNameProductUnbindingFrom;
            DeviceNameProductUnbindingFrom = deviceNameProductUnbindingFrom;
        }

        public UnbindingProductFromDeviceFirmwareHistory() { }

        #endregion

        public int ActivityId { get { return (int)Activities.UnbindingProductFromDeviceFirmware; } }

        public string Serialize()
        {
            var dcs = new DataContractSerializer(typeof(UnbindingProductFromDeviceFirmwareHistory));
            using (var stringWriter = new StringWriter()) {
                using (var writer = new XmlTextWriter(stringWriter)) {
                    dcs.WriteObject(writer, this);
                    // Flushing ensures the StringWriter holds the full XML before its text is
                    // returned.
                    writer.Flush();
                    return stringWriter.ToString();
                }
            }
        }

        public void Deserialize(string innerXml)
        {
            var dcs = new DataContractSerializer(typeof(UnbindingProductFromDeviceFirmwareHistory));
            // Malformed or mismatched text throws during the read, before any name is copied.
            using (XmlReader reader = XmlReader.Create(new StringReader(innerXml))) {
                var prodDevFirHistory = dcs.ReadObject(reader) as UnbindingProductFromDeviceFirmwareHistory;

                // Each name is copied through its setter, so a name missing from the XML, which is
                // null in the read object, leaves the current value unchanged.
                if (prodDevFirHistory != null) {
                    UnbindingProductName = prodDevFirHistory.UnbindingProductName;
                    UnbindingProductCode = prodDevFirHistory.UnbindingProductCode;
                    FirmwareNameProductUnbindingFrom = prodDevFirHistory.FirmwareNameProductUnbindingFrom;
                    DeviceNameProductUnbindingFrom = prodDevFirHistory.DeviceNameProductUnbindingFrom;
                }
            }
        }

        public override string ToString()
        {
            // Example: product P with code C1, firmware F2 and device D3 give "Запрещена активация
            // продукта (имя: P, код: C1) на прошивке F2 устройства D3"; empty names leave empty
            // slots in the text.
            return $"Запрещена активация продукта (имя: {UnbindingProductName}, код: {UnbindingProductCode}) на прошивке {FirmwareNameProductUnbindingFrom} устройства {DeviceNameProductUnbindingFrom}";
        }
    }
}
