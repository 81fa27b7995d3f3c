namespace GALVETIX.SLM.CustomModels
{
    /// <summary>
    /// Информация о клиенте
    /// </summary>
    public class ClientInformation
    {
        /// <summary>
        /// Инициализация новой инфорамции о клиенте
        /// </summary>
        public ClientInformation()
        { }

        #region Параметры

        /// <summary>
        /// Наименование клиента
        /// </summary>
        public string ClientName { 
            get
            {
                return _clientName;
            }
            
            set
            {
                // A null assignment is stored as an empty string, so ClientName never returns
                // null; the field also starts empty.
                _clientName = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Текущий статус клиента
        /// </summary>
        public string Comment { 
            get 
            {
                return _comment;
            }

            set
            {
                // Same rule as ClientName: null becomes empty, so callers can compare or
                // concatenate Comment without a null check.
                _comment = value ?? string.Empty;
            }
        
        }

        #endregion

        #region Внутренние поля
        private string _clientName = string.Empty;
        private string _comment  = string.Empty;
        #endregion
    }
}
