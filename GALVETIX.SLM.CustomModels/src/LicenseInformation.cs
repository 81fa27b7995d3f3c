namespace GALVETIX.SLM.CustomModels
{
    /// <summary>
    /// Информация о лицензионном ключе
    /// </summary>
    public class LicenseInformation
    {
        /// <summary>
        /// Инициалзиация новой информации о лицензионном ключе
        /// </summary>
        public LicenseInformation()
        { }

        #region Параметры

        /// <summary>
        /// Имя владельца лицензии
        /// </summary>
        public string OwnerClient
        {
            get
            {
                return _ownerClient;
            }
            set
            {
                // Null becomes an empty string, so OwnerClient never returns null, even on a fresh
                // instance where only the initializer has run.
                _ownerClient = value ?? string.Empty;
            }
        }

        /// <summary>
        /// Статус лицензии
        /// </summary>
        public bool Status { get; set; }

        #endregion

        #region Внутренние поля
        private string _ownerClient = string.Empty;
        #endregion
    }
}
