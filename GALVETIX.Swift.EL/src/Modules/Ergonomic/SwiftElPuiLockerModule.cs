/*
 * Adds one byte global variable under a fixed name, and a pooled handler that sets PuiID to an
 * invalid value while that variable equals true. The handler is handed to
 * SwiftElButtonsCoreModule.AttachPuiLocker. The variable's presence marks the module as included,
 * so Initialize can be called repeatedly, as the LockPui function does before setting the
 * variable.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType(PuiLocker)]
    public class SwiftElPuiLockerModule : SwiftElConfigurationModule
    {
        public const string PuiLocker = "PuiLocker";
        public override string TypeName => PuiLocker;
        /// <summary>
        /// Resolves to "PuiLocker.IsActive"; the LockPui function looks the variable up by this
        /// same name.
        /// </summary>
        internal static readonly string VariableName = PuiLocker + ".IsActive";

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Checks the configuration rather than the instance, so a second instance cannot add
            // the variable again.
            if (has_module(cfg)) return cfg;

            var globBytesVar = cfg.GlobalVariables.Add(VariableName, TPackAlgorithm.Byte);
            var puiLockerHandler = new SwiftElHandler
            {
                Name = PuiLocker,
                SwiftConditions = { globBytesVar.ElConEqual(true) },
                SwiftFuns = { new SwiftElFuncUnaryArithmetic { Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.InvalidValue, Variable = TGlobalRWVariable.PuiID } }
            };
            cfg.SwiftHandlersPool.Add(puiLockerHandler);
            SwiftElButtonsCoreModule.AttachPuiLocker(cfg, puiLockerHandler);
            return cfg;
        }

        internal static void Initialize(SwiftElConfiguration cfg)
        {
            // The temporary instance only runs IncludeInternal; this path does not add it to
            // cfg.Modules.
            if (!has_module(cfg)) new SwiftElPuiLockerModule().IncludeInternal(cfg);
        }

        private static bool has_module(SwiftElConfiguration cfg)
        {
            return cfg.GlobalVariables.Contains(VariableName);
        }
    }
}
