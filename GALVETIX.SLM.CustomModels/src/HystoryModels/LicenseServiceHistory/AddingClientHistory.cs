using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace GALVETIX.SLM.CustomModels.HystoryModels.LicenseServiceHistory
{
    /// <summary>
    /// История добавления клиента
    /// </summary>
    [DataContract]
    public class AddingClientHistory:IActivitiesHistory
    {
        /// <summary>
        /// Изначальная инициализация истории добавления клиента
        /// </summary>
        /// <param name="addingClientName">Наименование клиента</param>
        /// <param name="addingClientStatus">Статус клиента</param>
        /// <param name="addingClientComment">Комментарий</param>
        public AddingClientHistory(string addingClientName, bool addingClientStatus, string addingClientComment)
            : base()
        {
            // Null name or comment is ignored and stays empty; the status is stored as given.
            AddingClientName = addingClientName;
            AddingClientStatus = addingClientStatus;
            AddingClientComment = addingClientComment;
        }

        /// <summary>
        /// Empty record that Deserialize fills in place.
        /// </summary>
        public AddingClientHistory() :
            base()
        { }

        #region Свойства
        
        /// <summary>
        /// Идентификатор типа действия в лицензионном сервере
        /// </summary>
        public int ActivityId { get { return 1; } }

        /// <summary>
        /// Наименование добавленного клиента
        /// </summary>
        [DataMember]
        public string AddingClientName
        {
            get
            {
                return _addingClientName;
            }
            set
            {
                // Null is ignored and the current name kept, so a missing AddingClientName element
                // leaves it unchanged during Deserialize.
                if (value == null) return;
                _addingClientName = value;
            }
        }

        /// <summary>
        /// Статус клиента
        /// </summary>
        [DataMember]
        public bool AddingClientStatus { get; set; }

        /// <summary>
        /// Комментарий к клиенту
        /// </summary>
        [DataMember]
        public string AddingClientComment
        {
            get
            {
                return _addingClientComment;
            }
            set
            {
                // Same null rule as the name: a missing comment element keeps the current comment.
                if (value == null) return;
                _addingClientComment = value;
            }
        }
        #endregion

        /// <summary>
        /// Сериализация истории добавления клиента
        /// </summary>
        /// <returns>XML-разметка истории добавления клиента</returns>
        public string Serialize()
        {
            // AddingClientName, AddingClientStatus and AddingClientComment become element names
            // under a namespace from the CLR namespace; renaming them breaks reading stored XML.
            // ActivityId is not written.
            var serializator = new DataContractSerializer(typeof(AddingClientHistory));

            using (var stringWriter = new StringWriter())
            {
                // Flush before ToString so closing tags held in the writer's buffer reach the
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
        /// Десериализация истории добавления клиента
        /// </summary>
        /// <param name="innerXml">XML-разметка</param>
        public void Deserialize(string innerXml)
        {
            //Инициализация сериализатора
            var serializator = new DataContractSerializer(typeof(AddingClientHistory));

            // Null innerXml throws ArgumentNullException; malformed XML or a different root
            // element throws from ReadObject, and no field changes.
            using (var stringReader = new StringReader(innerXml))
            {
                //Создание ридера
                using (var xmlReader = XmlReader.Create(stringReader))
                {
                    //Десериализация истории
                    var readedClass = serializator.ReadObject(xmlReader) as AddingClientHistory;

                    //Проверка на null
                    if (readedClass == null) return;

                    //Присвоение исходных значений
                    AddingClientName = readedClass.AddingClientName;
                    // The bool is copied unconditionally, so a missing status element sets it to
                    // false, which prints as "Деактивирован".
                    AddingClientStatus = readedClass.AddingClientStatus;
                    AddingClientComment = readedClass.AddingClientComment;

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
            // Lines are split with "\n" only. For name "X", status true and an empty comment the
            // last three lines are "Имя клиента: X", "Статус клиента: Активирован" and
            // "Комментарий: ".
            return String.Format("В систему добавлен новый клиент:\nИмя клиента: {0}\nСтатус клиента: {1}\nКомментарий: {2}", AddingClientName, AddingClientStatus ? "Активирован":"Деактивирован", AddingClientComment);
        }
        #endregion

        #region Внутренние поля
        private string _addingClientName = String.Empty;
        private string _addingClientComment = String.Empty;
        #endregion
    }
}
