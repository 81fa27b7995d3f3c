/*
 * Enum-only, non-inherited attribute that keeps the constructor's string array in ValuesLocal; the
 * reference is stored, not copied.
 */
using System;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public class LocalizationAttribute : Attribute
    {
        public string[] ValuesLocal { get; set; }

        public LocalizationAttribute(string[] param)
        {
            ValuesLocal = param;
        }
    }
}
