/*
 * Builds one shared chain of handlers that turns physical user input into press, long-press and
 * release events, and lets callers attach handlers for single buttons to that chain. Input reaches
 * the PUI handler, which copies the button ID and state into two global variables and restarts the
 * watcher. The watcher runs the release handler and re-arms the long-press handler. On a state of
 * 0, release runs the short-press handler, which acts only while the long-press handler is still
 * started and then stops it. Each attached handler compares the shared button variable with its
 * own code, so one chain serves every button.
 */
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using static GALVETIX.Swift.EL.Enums.ButtonControlOpcode;
using static GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalRWVariable;
using static GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable;
using static GALVETIX.Swift.EL.Enums.TPackAlgorithm;
using static GALVETIX.Swift.EL.Functions.PrerequisiteToContinue;
using System;
using System.Linq;
using System.Xml.Serialization;
using HandlerContainer = GALVETIX.Swift.EL.Objects.ElContainers.SwiftElHandler;
namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    /// <summary>
    /// Turns physical button input into press, long-press and release events, using one shared set
    /// of handlers that are told apart by button code.
    /// </summary>
    public class SwiftElButtonsCoreModule : SwiftElConfigurationModule
    {
        #region const

        private const string ButtonsCore = "ButtonsCore";

        #endregion

        #region Properties

        /// <summary>
        /// Read only while the chain is built, as the restart value of the long-press handler, so
        /// changing it after inclusion does not affect an existing configuration.
        /// </summary>
        [XmlAttribute]
        public uint LongPressTimeout { get; set; } = 1000;

        public override string TypeName => ButtonsCore;

        #endregion

        #region Internal methods

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Detection relies on the button variable, so the module is built at most once for
            // each configuration.
            if (has_module(cfg))
            { return cfg; }

            // create and start
            var buttonName = cfg.GlobalVariables.Add(c_btnVarName, BeUInt16);
            // A state of 0 is what the release handler treats as a release.
            var buttonState = cfg.GlobalVariables.Add(nameof(ButtonsCore) + ".State", TPackAlgorithm.Byte);

            // Restarted by the watcher and stopped by the short-press handler; AddButtonHandler
            // appends the long-press handlers to its functions.
            var longPressHandler = new HandlerContainer()
            {
                Name = c_longPressHandlerName,
                SwiftFuns =
                {
                    buttonName.ElFunSet(buttonName),
                }
            };
            cfg.SwiftHandlersPool.Add(longPressHandler);

            // short & release
            var shortPressHandler = new HandlerContainer()
            {
                Name = c_shortPressHandlerName,
                SwiftConditions =
                {
                    longPressHandler.ElConStarted(),
                },
                SwiftFuns =
                {
                    longPressHandler.ElFunStop(),
                }
            };
            // The Started condition makes a press count as short only while the long-press handler
            // is still running, and stopping it keeps the long-press handlers from firing as well.
            cfg.SwiftHandlersPool.Add(shortPressHandler);

            // Short-press handlers run before any release handlers, because AddButtonHandler
            // appends release handlers after this first function.
            var buttonReleaseEvent = new HandlerContainer()
            {
                Name = c_releaseHandlerName,
                SwiftConditions =
                {
                    buttonState.ElConEqual(0U),
                },
                SwiftFuns =
                {
                    shortPressHandler.ElFunExecute(),
                }
            };
            cfg.SwiftHandlersPool.Add(buttonReleaseEvent);

            // handle puis and start the button watching
            var buttonWatcher = new HandlerContainer()
            {
                Name = "ButtonsCore.Main",
                SwiftFuns =
                {
                    // only invoke short press if the release timeout occured 
                    buttonReleaseEvent.ElFunExecute(HandlerHasNotExecuted),
                    // restart watching for pressing state of the button
                    longPressHandler.ElFunRestart(LongPressTimeout),
                }
            };
            // Every input re-arms the long-press handler with LongPressTimeout, after the release
            // call that depends on the HandlerHasNotExecuted prerequisite.
            cfg.SwiftHandlersPool.Add(buttonWatcher);

            // entries to events generate
            var puiHandler = new HandlerContainer()
            {
                Name = c_puiHandlerName,
                SwiftFuns =
                {
                    buttonName.ElFunSet(GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable.PuiID),
                    buttonState.ElFunSet(GALVETIX.Swift.EL.Enums.GlobalVariable.TGlobalVariable.PuiState),
                    // start watching for pressing state of the button
                    buttonWatcher.ElFunRestart(1U),
                }
            };

            // Added last because it restarts the watcher, which must already exist; the other
            // handlers sit in the shared pool and run only when this chain executes or restarts
            // them.
            cfg.SwiftPhysicalUserInputHandlers.Add(puiHandler);

            return cfg;
        }

        /// <summary>
        /// Blocks all button input handling while the given handler has run its functions.
        /// </summary>
        internal static void AttachPuiLocker(SwiftElConfiguration cfg, HandlerContainer handler)
        {
            if (!has_module(cfg))
            {
                var module = new SwiftElButtonsCoreModule();
                // The temporary module only creates the shared entries, using the default
                // LongPressTimeout, and is not kept.
                module.IncludeInternal(cfg);
            }
            // Each call adds one more NotExecuted condition, so input is blocked while any one of
            // the attached handlers has run.
            cfg.SwiftPhysicalUserInputHandlers.GetContainer(c_puiHandlerName).SwiftConditions
               .Add(handler.ElConNotExecuted());
        }

        internal static HandlerContainer AddButtonHandler(SwiftElConfiguration cfg, ButtonControlOpcode buttonCode,
                                                          PuiStates state, string extName)
        {
            if (!has_module(cfg))
            {
                var module = new SwiftElButtonsCoreModule();
                module.IncludeInternal(cfg);
            }

            // Looked up by name, so these lookups work whichever call built the chain.
            var buttonName = cfg.GlobalVariables[c_btnVarName];
            var longPressHandler = cfg.SwiftHandlersPool[c_longPressHandlerName];
            var buttonReleaseEvent = cfg.SwiftHandlersPool[c_releaseHandlerName];
            var shortPressHandler = cfg.SwiftHandlersPool[c_shortPressHandlerName];

            // The condition on the shared button variable makes this handler act only when the
            // last input came from buttonCode.
            var extHandler = new HandlerContainer()
            {
                Name = $"{ButtonsCore}.{buttonCode}.{state}.{extName}",
                SwiftConditions =
                {
                    buttonName.ElConEqual((ushort)buttonCode),
                }
            };
            cfg.SwiftHandlersPool.Add(extHandler);

            // Each case appends to the end of the function list, so handlers run in registration
            // order, after the stop or short-press call already there.
            switch (state)
            {
                case PuiStates.Release:
                    buttonReleaseEvent.SwiftFuns.Add(extHandler.ElFunExecute());
                    break;
                case PuiStates.Press:
                    shortPressHandler.SwiftFuns.Add(extHandler.ElFunExecute());
                    break;
                case PuiStates.LongPress:
                    longPressHandler.SwiftFuns.Add(extHandler.ElFunExecute());
                    break;
                default:
                    // Any other state throws, but only after extHandler has already been added to
                    // the pool.
                    throw new ArgumentOutOfRangeException();
            }

            return extHandler;
        }

        #endregion

        #region Private

        /// <summary>
        /// Every name shares the ButtonsCore prefix, so AddButtonHandler finds by name the entries
        /// that IncludeInternal created.
        /// </summary>
        private static readonly string c_btnVarName = $"{ButtonsCore}.Button";
        private static readonly string c_longPressHandlerName = $"{ButtonsCore}.LongPress";
        private static readonly string c_shortPressHandlerName = $"{ButtonsCore}.ShortPress";
        private static readonly string c_releaseHandlerName = $"{ButtonsCore}.ReleaseButton";
        private static readonly string c_puiHandlerName = $"{ButtonsCore}.PUI";

        /// <summary>
        /// The button variable is the marker of an included chain; cfg.Modules is not checked.
        /// </summary>
        private static bool has_module(SwiftElConfiguration cfg)
        {
            return cfg.GlobalVariables.Contains(c_btnVarName);
        }

        #endregion
    }
}
