using System;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    /// <summary>
    /// Атрибут для объединения однотипных свойст в блоки
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class UnionPropetyAttribute : Attribute
    {
        /// <summary>
        /// Ключ-значение локале пакета
        /// </summary>
        public string ValueLocal { get; set; }

        /// <summary>
        /// Номер в последовательности
        /// </summary>
        public int NumberSequence { get; set; }

        /// <param name="param">Ключ-значение локале пакета</param>
        /// <param name="param2">Номер в последовательности</param>
        public UnionPropetyAttribute(string param, int param2) { ValueLocal = param; NumberSequence = param2; }
    }
}
