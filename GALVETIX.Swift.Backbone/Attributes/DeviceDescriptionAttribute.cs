using System;

namespace GALVETIX.Swift.Backbone.Attributes
{
    /// <summary>
    /// Tags device IDs with a display name and a group; the group strings are the constants below.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Class|AttributeTargets.Field, Inherited=false, AllowMultiple=false)]
    public class DeviceDescriptionAttribute : Attribute
    {
        public const string SwiftSt001 = "Swift ST001";
        public const string SwiftA001A002 = "Swift A001/A002";
        public const string SwiftIndoor = "Swift Indoor";
        public const string SwiftTr001 = "Swift TR001";
        public const string SwiftDt500 = "Swift DT500";
        public const string Swift232 = "Swift 232";
        public const string SwiftA100 = "Swift A100";
        public const string SwiftA200 = "Swift A200";
        public const string MototrboGob = "MOTOTRBO GOB";
        public const string RalrenexM002 = "RalreNex M002";
        public const string RalrenexMd2000 = "RalreNex MD2000";
        public const string SwiftRc001 = "Swift RC001";
        public const string SwiftSt002 = "Swift ST002";
        public const string SwiftSplc1000 = "Swift SPLC1000";
        // Groups of one device type each (inferred from their connectors).
        public const string SwiftDt600 = "Swift DT600";
        public const string SwiftNr1000 = "Swift NR1000";
        public const string Stm32Dfu = "STM32 DFU";
        public const string RalrenexMd3000 = "RalreNex MD3000";
        public const string RalrenexK001 = "RalreNex K001";
        public const string RalrenexTfs = "RalreNex TFS";

        public DeviceDescriptionAttribute(string name, string group)
        {
            NameValue = name;
            BelongGroup = group;
        }

        public string NameValue { get; set; }
        public string BelongGroup { get; set; }
    }
}
