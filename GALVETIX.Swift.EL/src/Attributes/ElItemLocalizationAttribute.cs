using System;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// Hint comes before name in the constructor, so a single text argument is taken as the hint
    /// and the name stays empty.
    /// </summary>
    public class ElItemLocalizationAttribute : ElLocalizationAttribute
    {
        /// <summary>
        /// Search string (Condition, string name or etc)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///  Tool tips or hint
        /// </summary>
        public string Hint { get; set; }

        /// <summary>
        /// Attribute constructor
        /// </summary>
        /// <param name="culture">The Culture value</param>
        /// <param name="hint">The Hint value</param>
        /// <param name="name">The Name value</param>
        public ElItemLocalizationAttribute(ElCulture culture, string hint, string name = "") : base(culture)
        {
            Name = name;
            Hint = hint;
        }
    }
}
