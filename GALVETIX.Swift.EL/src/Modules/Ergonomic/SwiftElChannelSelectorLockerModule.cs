/*
 * Adds a lock to a configuration: a byte global flag, plus a main physical-user-input handler that
 * runs only while the flag equals true. For each of seven listed buttons, a helper builds a pooled
 * sub-handler. The sub-handler matches PuiID to that button's code and overwrites PuiID with an
 * invalid value. The main handler receives a function that executes that sub-handler. GetInstance
 * and CheckInstance find the module in cfg.Modules under its type name.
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
    [XmlType(ChannelSelectorLocker)]
    public class SwiftElChannelSelectorLockerModule : SwiftElConfigurationModule
    {
        public const string ChannelSelectorLocker = "ChannelSelectorLocker";
        public override string TypeName => ChannelSelectorLocker;

        internal SwiftElGlobalVariable IsActive { get; private set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // IsActive is set only by the first include, so a repeat call on the same instance
            // adds nothing twice; the guard is per instance, not per configuration.
            if (IsActive != null) return cfg;
            IsActive = cfg.GlobalVariables.Add(CreateStrongName(nameof(IsActive)), TPackAlgorithm.Byte);

            // Every button handler below is reached only through this handler, so none of them
            // runs while the flag is false.
            var mainHandler = new SwiftElHandler { Name = ChannelSelectorLocker, SwiftConditions = { IsActive.ElConEqual(true) } };
            cfg.SwiftPhysicalUserInputHandlers.Add(mainHandler);

            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnRotaryChannel);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnModeChannelUp);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnModeChannelDown);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnRightArrow);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnCombinedVolumeAndChannel);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnUpArrow);
            CreateButtonHandler(cfg, mainHandler, MototrboChannelSelectorButtons.BttnDownArrow);

            return cfg;
        }

        /// <summary>
        /// Each call adds one pooled handler named from the button's enum name and appends one
        /// execute step to mainHandler, so steps follow the order of the calls above.
        /// </summary>
        private void CreateButtonHandler(SwiftElConfiguration cfg, SwiftElHandler mainHandler, MototrboChannelSelectorButtons button)
        {
            var scnHandler = new SwiftElHandler
            {
                Name = CreateStrongName(button.ToString()),
                SwiftConditions =
                {
                    TGlobalVariable.PuiID.ElConEqual((ushort) button)
                },
                SwiftFuns = 
                {
                    new SwiftElFuncUnaryArithmetic { Variable = TGlobalRWVariable.PuiID, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.InvalidValue }
                }
            };
            cfg.SwiftHandlersPool.Add(scnHandler);
            // Each execute step carries the HandlerHasNotExecuted prerequisite.
            mainHandler.SwiftFuns.Add(scnHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
        }

        /// <summary>
        /// Each value is cast to ushort and compared with PuiID, so only these codes are matched.
        /// </summary>
        public enum MototrboChannelSelectorButtons : ushort
        {
            BttnRotaryChannel = 0x004,
            BttnModeChannelUp = 0x052,
            BttnModeChannelDown = 0x053,
            BttnRightArrow = 0x082,
            BttnCombinedVolumeAndChannel = 0x5B,
            BttnUpArrow = 0x87,
            BttnDownArrow = 0x88,
        }
        public static SwiftElChannelSelectorLockerModule GetInstance(SwiftElConfiguration cfg)
        {
            // The cast throws if the entry stored under this name is not this module type.
            return (SwiftElChannelSelectorLockerModule)cfg.Modules[ChannelSelectorLocker];
        }

        public static bool CheckInstance(SwiftElConfiguration cfg)
        {
            return cfg.Modules.Contains(ChannelSelectorLocker);
        }
    }
}
