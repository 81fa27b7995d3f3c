using System;

namespace GALVETIX.Swift.Configurations
{
    /// <summary>
    /// Display text of an enum member; the views and converters read it through <see cref="Value"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }
}
