using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    /// <summary>
    /// Атрибут указывающий на источник ресурса локализации
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class ConverterAttribute : Attribute
    {
        /// <summary>
        /// Ключ-значение локале пакета
        /// </summary>
        public string ValueLocal { get; set; }

        /// <param name="param">Ключ-значение локале пакета</param>
        public ConverterAttribute(string param) { ValueLocal = param; }
    }
}
