namespace GALVETIX.Swift.WpfControls.Helpers
{
    using System;
    using System.Globalization;
    using System.Resources;

    using EL;


    using Common;
    using Common.Helpers;
    using EL.Modules;
    using EL.Objects;
    using Properties;

    /// <summary>
    /// Локализация
    /// </summary>
    public static class LocalizeHelper
    {
        /// <summary>
        /// Получить локализованную строку для названия узла на английском языке
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="isLocalized">Определяет сделана ли локализация для указанного ключа</param>
        /// <returns>Локализованное значение</returns>
        public static string GetLocalizedStringEnglish(string key, out bool isLocalized)
        {
            string resultValue;
            
            // если строка входит в список ручных повторений, то берем ее из этого списка, иначе транслитерируем но пробуем получить из словаря
            if (CommonData.EnglishRulesNames.ContainsKey(key))
            {
                isLocalized = true;
                resultValue = CommonData.EnglishRulesNames[key];
            }
            else
            {
                isLocalized = false;
                var culture = new CultureInfo("en");
                resultValue = GetLocalizedString(key, out isLocalized, culture);
            }
            
            // уберем все не английские алфавиты из языка
            var charset = WpfControlsGlobalSettings.NameApplicableCharacterSet + WpfControlsGlobalSettings.NameApplicableCharacterSet.ToUpper();
            var filtered = StringHelper.FilterSymbols(resultValue, charset);
            
            // иногда бывает неправильная транслитерация
            if (string.IsNullOrWhiteSpace(filtered) || filtered.Length < 3)
            {
                filtered = key;
            }

            return filtered;
        }

        /// <summary>
        /// Получить локализованную строку
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="isLocalized">Определяет сделана ли локализация для указанного ключа</param>
        /// <returns>Локализованное значение</returns>
        public static string GetLocalizedString(string key, out bool isLocalized)
        {
            isLocalized = false;

            return GetLocalizedString(key, out isLocalized, Resources.Culture);
        }

        /// <summary>
        /// Получить локализованную строку
        /// </summary>
        /// <param name="key">Ключ</param>
        /// <param name="isLocalized">Определяет сделана ли локализация для указанного ключа</param>
        /// <param name="culture">Культура</param>
        /// <returns>Локализованное значение</returns>
        public static string GetLocalizedString(string key, out bool isLocalized, CultureInfo culture)
        {
            isLocalized = false;

            string resultValue = string.Empty;
            try
            {
                resultValue = Resources.ResourceManager.GetString(key, culture);
            }
            catch
            {
                // ignored
            }

            // A missing resource, or one made only of question marks and spaces, returns the key
            // and counts as not localized. Such text appears when a string was saved in an
            // encoding that could not hold its characters.
            if (string.IsNullOrEmpty(resultValue) || isOnlyWastedSymbols(resultValue))
            {
                isLocalized = false;
                return key;
            }

            isLocalized = true;
           
            return resultValue;
        }

        /// <summary>
        /// Проверяет состоит ли строка из знаков вопроса и пробелов (пустой строки)
        /// </summary>
        /// <param name="inputStr">Входная строка</param>
        /// <returns>True если состоит только знаков вопроса и пробелов</returns>
        private static bool isOnlyWastedSymbols(string inputStr)
        {
            var repeatingSymbols = inputStr;

            // An empty string gives true here, but callers reject empty strings before reaching
            // this check.
            for (var repeatingSymbolIndex = 0; repeatingSymbolIndex < repeatingSymbols.Length; repeatingSymbolIndex++)
            {
                var symbol = repeatingSymbols[repeatingSymbolIndex];
                if (symbol != '?' && symbol != ' ')
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Получить локализованную строку Типа модуля
        /// </summary>
        /// <param name="ruleObject">Модуль правила</param>
        /// <param name="isLocalized">Определяет сделана ли локализация для указанного ключа</param>
        /// <returns>Локализованное значение</returns>
        public static string GetLocalizedRuleTypeName(SwiftElEventModule ruleObject, out bool isLocalized)
        {
            isLocalized = false;
            if (ruleObject == null)
            {
                return string.Empty;
            }

            // The key is the runtime class name of the module, so renaming a module class requires
            // renaming its resource entry too.
            var key = ruleObject.GetType().Name;
            return LocalizeHelper.GetLocalizedString(key, out isLocalized);
        }
        
        /// <summary>
        /// Представляет текущий культурный пакет
        /// </summary>
        public static System.Globalization.CultureInfo Culture
        {
            get => GALVETIX.Swift.WpfControls.Properties.Resources.Culture;
            set => GALVETIX.Swift.WpfControls.Properties.Resources.Culture = value;
        }

        /// <summary>
        /// Получить локализованную строку времени ожидания подтверждения доставки
        /// </summary>
        public static string TxtWaitingTimeForDeliveryConfirmation => GALVETIX.Swift.WpfControls.Properties.Resources.txtRetryIntervalColon;
    }
}
