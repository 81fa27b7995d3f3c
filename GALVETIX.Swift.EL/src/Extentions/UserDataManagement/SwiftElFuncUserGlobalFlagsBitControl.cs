/*
 * Renders an action that changes one bit of the user flags variable. It loads the variable into
 * UserVariable4, applies a bit operation with a constant there, writes the register back to the
 * variable, and then renders the store-user-data function. The order matters, because the bit
 * operation only touches the register. GetVariable is shared with
 * SwiftElConditionUserGlobalFlagsBit and creates the variable on first use.
 */
namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Objects.Validation;

    using Ionic.Zip;

    using System.IO;
    using System.Xml.Serialization;

    [ElItemLocalization(ElCulture.En, "[CPS] Bitwise Operations with numerical values of UserGlobalFlags", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersConditions)]
    [XmlType(TypeName = "BitArithmetic_UserGlobalFlags")]
    public class SwiftElFuncUserGlobalFlagsBitControl : SwiftElFunction
    {
        private const string c_flagsVariableName = "GlobalUserFlasg";

        private const TGlobalRWVariable m_operationRegister = TGlobalRWVariable.UserVariable4;
        private BitArithmeticWConst m_action;
        private byte m_param;

        [XmlAttribute]
        public BitArithmeticWConst Action
        {
            get { return m_action; }
            set { m_action = value; OnPropertyChanged("Action"); }
        }

        [XmlAttribute]
        public byte Bit
        {
            // One-based outside and zero-based inside, as in the matching condition; Bit 1 stores
            // 0.
            get { return (byte)(m_param + 1); }
            set { m_param = (byte)(value - 1); OnPropertyChanged("Bit"); }
        }

        public override void RenderParameters(Stream stream)
        {
            var flagsVariable = GetVariable(this.GetConfiguration());
            var loadFlags = flagsVariable.ElFunGet(TGlobalRWVariable.UserVariable4);
            // Each generated step is a new object, so each one takes this object's parent before
            // it renders.
            loadFlags.SetParent(GetParent());
            loadFlags.RenderParameters(stream);
            // The zero-based value is passed on, so Bit 1 reaches the bit operation as 0.
            var changeBit = new SwiftElFuncBitArithmeticWConst { Variable = TGlobalRWVariable.UserVariable4, Action = m_action, Bit = m_param };
            changeBit.SetParent(GetParent());
            changeBit.RenderParameters(stream);
            var storeFlags = flagsVariable.ElFunSet(TGlobalRWVariable.UserVariable4);
            storeFlags.SetParent(GetParent());
            storeFlags.RenderParameters(stream);
            // Comes last, after the register has been written back to the variable.
            new SwiftElFuncStoreUserData().RenderParameters(stream);
        }

        internal static SwiftElGlobalVariable GetVariable(SwiftElConfiguration cfg)
        {
            // The first call changes the configuration: it adds the flags variable packed as
            // BeUInt32 and adds a restore-user-data start handler. Later calls find the name and
            // add nothing, so the handler is added once per configuration.
            if (!cfg.GlobalVariables.Contains(c_flagsVariableName))
            {
                cfg.GlobalVariables.Add(c_flagsVariableName, Enums.TPackAlgorithm.BeUInt32);
                cfg.SwiftStartHandlers.Add(new SwiftElFuncRestoreUserData());
            }
            return cfg.GlobalVariables[c_flagsVariableName];
        }
    }
}
