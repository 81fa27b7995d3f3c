/*
 * Maintains two global variables that mirror the radio's current zone and channel, and offers one
 * broadcast handler that other modules can hook into. GetInstance registers the module and builds
 * the handler on first use. That handler copies the zone and channel from each ChannelZoneBrdcst
 * event into the variables. RegisterEvent appends execute calls for other handlers, so they run
 * after the copy.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using HandlerContainer = GALVETIX.Swift.EL.Objects.ElContainers.SwiftElHandler;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType]
    public class SwiftElChannelStateCore : SwiftElConfigurationModule
    {
        #region private

        private static readonly string m_handlerName = $"{ChannelState}.Handler";

        #endregion

        #region Internal

        internal static readonly string ZoneVarName = $"{ChannelState}.Zone";
        internal static readonly string ChannelVarName = $"{ChannelState}.Channel";

        #endregion

        public const string ChannelState = "ChannelState";

        public override string TypeName => ChannelState;

        /// <summary>
        /// The core handler must already be in RadioStatusBrdcstHandlers, so GetInstance has to run
        /// first or this throws RenderException. The execute call is appended after the two set
        /// functions, so the registered handler sees the updated zone and channel.
        /// </summary>
        internal void RegisterEvent(SwiftElConfiguration cfg, HandlerContainer handler)
        {
            if (!cfg.RadioStatusBrdcstHandlers.Contains(m_handlerName).IsValidly)
                throw new RenderException(handler, "ChannelState module not rendered.");

            cfg.RadioStatusBrdcstHandlers.GetContainer(m_handlerName).SwiftFuns.Add(handler.ElFunExecute());
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // The zone variable name marks the module as included, and a repeated call changes
            // nothing.
            if (cfg.GlobalVariables.Contains(ZoneVarName))
                return cfg;

            var zone = cfg.GlobalVariables.AddOnce(ZoneVarName, TPackAlgorithm.BeUInt16);
            var channel = cfg.GlobalVariables.AddOnce(ChannelVarName, TPackAlgorithm.BeUInt16);
            var channelStateHandler = new HandlerContainer()
            {
                Name = m_handlerName,
                SwiftConditions = {
                    new SwiftElConditionReasonOfEvent()
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ChannelZoneBrdcst,
                    }
                },
                SwiftFuns =
                {
                    //SET Zone and Channel external global variables (if exist)
                    zone.ElFunSet(TGlobalVariable.Zone),
                    channel.ElFunSet(TGlobalVariable.Channel)
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(channelStateHandler);
            return cfg;
        }

        internal static SwiftElChannelStateCore GetInstance(SwiftElConfiguration cfg)
        {
            // Presence is judged by the handler name rather than by the module list. The module is
            // added to cfg.Modules before IncludeInternal runs, so the final lookup by the
            // ChannelState key finds it.
            if (cfg.RadioStatusBrdcstHandlers.Count(h => m_handlerName.Equals(h.Name)) == 0)
            {
                var m = new SwiftElChannelStateCore();
                cfg.Modules.Add(m);

                m.IncludeInternal(cfg);

            }
            return (SwiftElChannelStateCore)cfg.Modules[ChannelState];
        }
    }
}
