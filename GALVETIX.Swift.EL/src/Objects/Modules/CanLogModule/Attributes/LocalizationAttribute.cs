using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    /// <summary>
    /// Атрибут указывающий на источник ресурса локализации
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public class LocalizationAttribute : Attribute
    {
        /// <summary>
        /// Ключ-значение локале пакета
        /// </summary>
        public string[] ValuesLocal { get; set; }

        /// <param name="param">Ключ-значение локале пакета</param>
        public LocalizationAttribute(string[] param) { ValuesLocal = param; }
    }
}
