/*
 * Defines an attribute for classes, structs, properties and fields (enum members included) that
 * can be applied more than once, each use storing one string.
 */
using System;
using System.Resources;
using GALVETIX.Swift.EL.Config;

namespace GALVETIX.Swift.EL.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = true)]
    public class LocalizByResourceAttribute : Attribute
    {
        public string ParamResourceFile { get; set; }

        public LocalizByResourceAttribute(string culture)
        {
            // Whatever the parameter name says, the argument is stored as given, for example
            // "EngineOn" or "1000" in the enums.
            ParamResourceFile = culture;
        }
    }
}
