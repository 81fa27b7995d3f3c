using System;
using System.Globalization;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// AllowMultiple lets one item carry a separate attribute for each culture.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field, Inherited = false,
        AllowMultiple = true)]
    public abstract class ElLocalizationAttribute : Attribute
    {
        /// <summary>
        ///     Culture for localized
        /// </summary>
        public CultureInfo Culture { get; set; }

        /// <summary>
        /// The ElLoacalization base constructor
        /// </summary>
        /// <param name="culture">The Culture value</param>
        protected ElLocalizationAttribute(ElCulture culture) => Culture = culture.ToCultureInfo();
    }
}
