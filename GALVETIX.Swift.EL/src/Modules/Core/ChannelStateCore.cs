/*
 * Installs, on demand, one shared handler among a configuration's radio status broadcast handlers.
 * When the event reason equals ChannelZoneBrdcst, that handler copies the Zone and Channel globals
 * into two BeUInt16 global variables. RegisterEvent appends a call to a caller's handler after
 * those two copies, so each registered handler runs after the variables are updated. The two
 * getters install the same setup when their variable is missing and then return it, so they work
 * in any order relative to RegisterEvent.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Core
{
    static class ChannelStateCore
    {
        private static readonly string m_handlerName = "ChannelState.Handler";

        private static readonly string ZoneVarName = "ChannelState.Zone";
        private static readonly string ChannelVarName = "ChannelState.Channel";

        private const string ChannelState = "ChannelState";

        private static void IncludeInternal(SwiftElConfiguration cfg)
        {
            // AddOnce keeps repeat installs from duplicating the variables; the handler added
            // below is not checked here, so callers test before calling.
            var vzone = cfg.GlobalVariables.AddOnce(ZoneVarName, TPackAlgorithm.BeUInt16);
            var vchannel = cfg.GlobalVariables.AddOnce(ChannelVarName, TPackAlgorithm.BeUInt16);

            var h = new Objects.ElContainers.SwiftElHandler()
            {
                Name = m_handlerName,
                SwiftConditions =
                {
                    new SwiftElConditionReasonOfEvent()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ChannelZoneBrdcst
                    }
                },
                SwiftFuns =
                {
                    vzone.ElFunSet(TGlobalVariable.Zone),
                    vchannel.ElFunSet(TGlobalVariable.Channel),
                }
            };

            // Set Handler
            cfg.RadioStatusBrdcstHandlers.Add(h);
        }


        internal static void RegisterEvent(SwiftElConfiguration cfg, Objects.ElContainers.SwiftElHandler handler)
        {
            if(!cfg.RadioStatusBrdcstHandlers.Contains(m_handlerName).IsValidly)
            {
                IncludeInternal(cfg);
            }

            // Each call appends another execute step in call order; nothing here skips a handler
            // that was already registered.
            cfg.RadioStatusBrdcstHandlers.GetContainer(m_handlerName).SwiftFuns.Add(handler.ElFunExecute());
        }

        internal static SwiftElGlobalVariable GetZoneGlobalVariable(SwiftElConfiguration cfg)
        {
            // This checks the variable, not the handler, so installation happens whenever the
            // variable is missing.
            if (!cfg.GlobalVariables.Contains(ZoneVarName))
            {
                IncludeInternal(cfg);
            }

            return cfg.GlobalVariables[ZoneVarName];
        }

        internal static SwiftElGlobalVariable GetChannelGlobalVariable(SwiftElConfiguration cfg)
        {
            if (!cfg.GlobalVariables.Contains(ChannelVarName))
            {
                IncludeInternal(cfg);
            }

            return cfg.GlobalVariables[ChannelVarName];
        }
    }
}
