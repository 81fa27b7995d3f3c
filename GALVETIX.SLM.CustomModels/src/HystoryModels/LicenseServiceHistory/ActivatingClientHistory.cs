using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История активации клиента
    /// </summary>
    [DataContract]
    public class ActivatingClientHistory : IActivitiesHistory
    {
        /// <summary>
        /// Изничатьная инициализация истории активации клиента
        /// </summary>
        /// <param name="clientName">Наименование клиента</param>
        public ActivatingClientHistory(string clientName)
            : base()
        {
            // Goes through the setter, so a null clientName is ignored and ClientName stays an
            // empty string.
            ClientName = clientName;
        }

        /// <summary>
        /// Lets callers create an empty record and then fill it through Deserialize.
        /// </summary>
        public ActivatingClientHistory() :
            base()
        { }

        #region Свойства
        
        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 3; } }

        /// <summary>
        /// Наименование активированного клиента
        /// </summary>
        [DataMember]
        public string ClientName
        {
            get
            {
                return _clientName;
            }
            set
            {
                // Null is ignored and the current value kept, unlike ClientInformation where null
                // becomes empty. DataContractSerializer builds objects without running field
                // initializers, so a missing ClientName element reads back as null and this rule
                // keeps the current name.
                if (value == null) return;
                _clientName = value;
            }
        }

        #endregion

        /// <summary>
        /// Сериализация истории активации клиента
        /// </summary>
        /// <returns>XML-разметка истории активации клиента</returns>
        public string Serialize()
        {
            // The contract name and namespace come from the class name and its CLR namespace, and
            // ClientName becomes the element name; renaming any of them stops stored XML from
            // being read. ActivityId has no DataMember, so it is never written.
            var serializator = new DataContractSerializer(typeof(ActivatingClientHistory));

            using (var stringWriter = new StringWriter())
            {
                // Flush must come before stringWriter.ToString, because the XML writer can still
                // hold buffered output such as closing tags.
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
        /// Десериализация истории активации клиента
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(ActivatingClientHistory));

            // A null innerXml throws ArgumentNullException here; malformed XML or a foreign root
            // element makes ReadObject throw, and this instance stays unchanged.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as ActivatingClientHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    ClientName = readedClass.ClientName;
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
            return String.Format("Клиент {0} активирован.", ClientName);
        }
        #endregion

        #region Внутренние поля
        private string _clientName = String.Empty;
        #endregion
    }
}
