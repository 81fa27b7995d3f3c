using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации устройства
    /// </summary>
    [DataContract]
    public class ActivatingDeviceHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изначальная инициализация истории активации устройства
        /// </summary>
        /// <param name="deviceName">Имя устройства</param>
        public ActivatingDeviceHistory(string deviceName)
            : base()
        {
            // Goes through the setter, so a null deviceName leaves DeviceName as an empty string.
            DeviceName = deviceName;
        }

        /// <summary>
        /// Empty record that can be filled later through Deserialize.
        /// </summary>
        public ActivatingDeviceHistory() :
            base()
        { }

        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 7; } }

        /// <summary>
        /// Наименование устройства
        /// </summary>
        [DataMember]
        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                // Null is ignored, keeping the previous name; when the XML has no DeviceName
                // element, Deserialize therefore leaves the current value in place.
                if (value == null) return;
                _deviceName = value;
            }
        }

        /// <summary>
        /// Сериализация истории активации устройства
        /// </summary>
        /// <returns>XML-разметка истории активации устройства</returns>
        public string Serialize()
        {
            // The element names and contract namespace come from this type, its CLR namespace and
            // DeviceName; renaming any of them breaks reading earlier XML. ActivityId is not
            // written.
            var serializator = new DataContractSerializer(typeof(ActivatingDeviceHistory));

            using (var stringWriter = new StringWriter())
            {
                // The writer is flushed before ToString so that buffered closing tags reach the
                // string.
                using (var xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    //Сериализация класса
                    serializator.WriteObject(xmlTextWriter, this);

                    //Обновление буфера
                    xmlTextWriter.Flush();

                    //Получение XML-документа
                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Десериализация истории активация устройства
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingDeviceHistory));

            // Null input throws ArgumentNullException; malformed XML or another root element
            // throws from ReadObject, and no property is changed.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingDeviceHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    DeviceName = readedClass.DeviceName;
                }
            }
        }

        #region Переопределенные методы

        /// <summary>
        /// Преобразование структуры данных в строку
        /// </summary>
        /// <returns>Строковое представление истории</returns>
        public override string ToString()
        {
            return String.Format("Устройство {0} активировано.", DeviceName);
        }
        #endregion

        #region Внутренние поля
        private string _deviceName = String.Empty;
        #endregion
    }
}
