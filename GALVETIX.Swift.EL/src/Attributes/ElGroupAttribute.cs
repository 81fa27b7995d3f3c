using System;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    ///     Allows group the condition and actions
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false, AllowMultiple = false)]
    public class ElGroupAttribute : Attribute
    {
        /// <summary>
        ///     List of groups (sorted)
        /// </summary>
        public ElGroup[] Groups { get; set; }

        /// <summary>
        ///     The localization group item
        /// </summary>
        public ElGroup ItemGroup => Groups[Groups.Length - 1];

        /// <summary>
        ///     The localization level up group item
        /// </summary>
        public ElGroup ParentGroup
        {
            get
            {
                try
                {
                    // With a single group there is no level above, so the first group is returned;
                    // e.g. groups (Events, PinsAndKeysEvents) give Events.
                    return Groups[Groups.Length - 2];
                }
                catch (IndexOutOfRangeException)
                {
                    // An empty group list also lands here and throws again from Groups[0].
                    return Groups[0];
                }
            }
        }

        /// <summary>
        ///     The localization two levels up group item
        /// </summary>
        public ElGroup MainGroup => Groups[0];

        /// <summary>
        ///     The Constructor of ElGroup Attribute
        /// </summary>
        /// <param name="groups">The Group item value</param>
        public ElGroupAttribute(params ElGroup[] groups)
        {
            // Groups run from the top level down: the first is the main group, the last the item's
            // own group.
            Groups = groups;
        }
    }

    /// <summary>
    /// Localized text for an enum field; one attribute per culture.
    /// </summary>
    public class ElEnumLocalizationAttribute : ElLocalizationAttribute
    {
        /// <summary>
        /// Search string (Condition, string name or etc)
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Attribute constructor
        /// </summary>
        /// <param name="culture">The Culture value</param>
        /// <param name="value">Enum value</param>
        public ElEnumLocalizationAttribute(ElCulture culture, string value) : base(culture)
        {
            Value = value;
        }
    }
}
