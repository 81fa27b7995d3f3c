using System;

namespace LocalizationCore
{
    /// <summary>
    /// Marks a member of a generated resource contract (IResources_DO) with the source text it was
    /// made from; it only carries the text, nothing reads it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class MetaInfoAttribute : Attribute
    {
        public MetaInfoAttribute(string info)
        {
            Info = info;
        }

        public string Info { get; }
    }
}
