/*
 * Renders a condition that tests one bit of the user global flags variable, the same variable that
 * SwiftElFuncUserGlobalFlagsBitControl changes. It writes an opcode byte, the variable's number
 * and a one-bit mask.
 */
namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Extentions;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Objects.Validation;

    using Ionic.Zip;

    using System.IO;
    using System.Xml.Serialization;

    using SwiftFormatter = GALVETIX.Swift.Backbone.SwiftFormatter;

    [ElItemLocalization(ElCulture.En, "[CPS] Ceck bit value of the UserGlobalFlags", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "If_UserGlobalFlag")]
    public class SwiftElConditionUserGlobalFlagsBit : SwiftElCondition
    {
        private byte m_bit;
        private bool m_isSet;

        [XmlAttribute]
        public byte Bit
        {
            // Bit is shown one-based and stored zero-based: Bit 1 stores 0 and Bit 8 stores 7.
            // Setting 0 wraps the stored byte to 255.
            get { return (byte)(m_bit + 1); }
            set { m_bit = (byte)(value - 1); OnPropertyChanged("Bit"); }
        }

        [XmlAttribute]
        public bool IsSet
        {
            get { return m_isSet; }
            set { m_isSet = value; OnPropertyChanged("IsSet"); }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            // The opcode depends on IsSet, and 128 is added when more conditions follow. Example:
            // IsSet true and not last gives 38 | 128 = 166.
            byte instat = m_isSet ? (byte)38 : (byte)39;
            if (!islast)
                instat |= 128;
            // Fetching the variable registers it in the configuration on first use, so this
            // condition alone is enough to create it.
            var uv = (SwiftElVarParam)(SwiftElFuncUserGlobalFlagsBitControl.GetVariable(this.GetConfiguration()));
            uv.SetParent(GetParent());
            uint vnum = uv.ToUint();
            stream.WriteByte(instat);
            SwiftFormatter.PackU32var(stream, vnum);
            // Example: stored bit 3 (Bit 4) gives mask 8. C# masks an int shift count to five
            // bits, so only stored values 0 to 31 give distinct masks.
            SwiftFormatter.PackU32var(stream, (uint)(1 << m_bit));
        }
    }
}
