/*
 * Tags a class or property with a CanLog group and resolves that group to a key string through a
 * fixed table that each attribute instance builds. Groups missing from the table leave NameGroup
 * null.
 */
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class SortByGroupAttribute : System.Attribute
    {
        public CanLogEnum Group { get; set; }

        public string NameGroup { get; set; }

        private readonly Dictionary<CanLogEnum, string> EnumName = new Dictionary<CanLogEnum, string>
        {
           {CanLogEnum.General,       "CanLog_Common"},
           {CanLogEnum.CommercialTransportation, "CanLog_CommercialTransportation"},
           {CanLogEnum.AgriculturalMachinery, "CanLog_AgriculturalMachinery"}
        };

        public SortByGroupAttribute(CanLogEnum param)
        {
            Group = param;

            // Example: CanLogEnum.General gives NameGroup "CanLog_Common"; any group outside the
            // three listed keeps NameGroup null.
            if (EnumName.ContainsKey(param))
            {
                NameGroup = EnumName[param];
            }
        }
    }
}
