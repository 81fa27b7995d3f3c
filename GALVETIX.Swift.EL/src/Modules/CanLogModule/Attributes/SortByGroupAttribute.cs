/*
 * Attribute for classes and properties that records a CanLogEnum group and, for the General,
 * CommercialTransportation and AgriculturalMachinery groups, a matching key in NameGroup. Any
 * other group value leaves NameGroup null. It does not set Inherited, so the attribute's default
 * inheritance applies.
 */
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using System;
using System.Collections.Generic;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class SortByGroupAttribute : Attribute
    {
        public CanLogEnum Group { get; set; }
        public string NameGroup { get; set; }

        /// <summary>
        /// The lookup table is an instance field, so each attribute instance builds its own copy.
        /// </summary>
        private readonly Dictionary<CanLogEnum, string> EnumName = new Dictionary<CanLogEnum, string>
        {
            {CanLogEnum.General, "CanLog_Common"},
            {CanLogEnum.CommercialTransportation, "CanLog_CommercialTransportation"},
            {CanLogEnum.AgriculturalMachinery, "CanLog_AgriculturalMachinery"}
        };

        public SortByGroupAttribute(CanLogEnum param)
        {
            Group = param;
            if (EnumName.ContainsKey(param))
            {
                NameGroup = EnumName[param];
            }
        }    
    }
}
