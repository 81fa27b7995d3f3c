/*
 * Handles "location unknown": one handler fires on leaving all regions and one fires on losing
 * beacons. Each either switches to the nowhere zone and channel or releases the channel locker.
 * The event priority decides which extra conditions each handler must pass. IncludeInternal must
 * run first. It creates both handlers, and RegisterRegionRule and RegisterBeaconRule then insert
 * execute calls for other rules into them.
 */
using System;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    public class SwiftElUnknownLocationRoamingRule
    {
        #region internalLogic
        private const string UnknownLocationRoamingRule = nameof(UnknownLocationRoamingRule);
        private readonly GeoRoamingEventPriority m_eventPriority;
        private readonly ushort m_nowhereRadioZone;
        private readonly ushort m_nowhereRadioChannel;
        private readonly bool m_useSettingForNowhere;
        /// <summary>
        /// Filled by IncludeInternal. RegisterBeaconRule inserts into the region handler and
        /// RegisterRegionRule into the beacon handler.
        /// </summary>
        private SwiftElHandler m_unkRegionHandler;
        private SwiftElHandler m_unkBeaconHandler;
        /// <summary>
        /// Position in the beacon handler's function list where region rules are inserted, ahead of
        /// the nowhere channel switch or locker release.
        /// </summary>
        private int m_lastFunIdx = -1;
        #endregion

        public SwiftElUnknownLocationRoamingRule(GeoRoamingEventPriority eventPriority, ushort nowhereRadioZone, ushort nowhereRadioChannel, bool useSettingForNowhere)
        {
            m_eventPriority = eventPriority;
            m_nowhereRadioZone = nowhereRadioZone;
            m_nowhereRadioChannel = nowhereRadioChannel;
            m_useSettingForNowhere = useSettingForNowhere;
        }

        internal void IncludeInternal(SwiftElConfiguration cfg, SwiftElRegionsCoreModule regionsCoreModule, Bcon.SwiftElBconModule beaconsCoreModule, 
            SwiftElChannelLockerModule locker, Action<SwiftElHandler, ushort, ushort> channelSetter)
        {
            // Each handler is added to the handler pool when it is built and then registered on
            // the opposite module's event.
            m_unkRegionHandler = UnkRegionEventHandler(cfg, beaconsCoreModule, locker, channelSetter);
            regionsCoreModule.RegisterLeavingAllEvent(m_unkRegionHandler);
            m_unkBeaconHandler = UnkBeaconEventHandler(cfg, regionsCoreModule, locker, channelSetter);
            beaconsCoreModule.AddLostEvent(cfg, m_unkBeaconHandler);
        }

        /// <summary>
        /// registers event-handler that fires on leaving all regions 
        /// </summary>
        private SwiftElHandler UnkRegionEventHandler(SwiftElConfiguration cfg, Bcon.SwiftElBconModule beaconsCoreModule, 
            SwiftElChannelLockerModule locker, Action<SwiftElHandler, ushort, ushort> channelSetter)
        {
            var handler = new SwiftElHandler {Name = "GeoRoaming.UnknownLocationRoamingRule.unkRegionEventHandler"};
            // Under any priority other than Regions, leaving every region counts as unknown only
            // when no beacon is present.
            if (m_eventPriority != GeoRoamingEventPriority.Regions)  //with Beconns priority sets cunditions
                handler.SwiftConditions.Add(beaconsCoreModule.ElConHasntBeacons());
            // When the nowhere setting is off and no locker exists, the handler gets no functions
            // of its own and holds only the beacon rules inserted later.
            if(m_useSettingForNowhere)
                channelSetter(handler, m_nowhereRadioZone, m_nowhereRadioChannel);
            else
                if (locker != null)
                    handler.SwiftFuns.Add(locker.IsActive.ElFunSet(false));
            
            cfg.SwiftHandlersPool.Add(handler);

            return handler;
        }

        /// <summary>
        /// registers event-handler that fires on losiong all beacons
        /// </summary>
        private SwiftElHandler UnkBeaconEventHandler(SwiftElConfiguration cfg, SwiftElRegionsCoreModule regionsCoreModule, 
            SwiftElChannelLockerModule locker, Action<SwiftElHandler, ushort, ushort> channelSetter)
        {
            var handler = new SwiftElHandler { Name = "GeoRoaming.UnknownLocationRoamingRule.unkBeaconEventHandler" };
            // Under any priority other than Beacons, losing beacons counts as unknown only when
            // both the detected and current region are 0.
            if (m_eventPriority != GeoRoamingEventPriority.Beacons) //ww have to check status detected\uknown region dependently
            {
                handler.SwiftConditions.Add(regionsCoreModule.DetectedRegion.ElConEqual(0));
                handler.SwiftConditions.Add(regionsCoreModule.CurrentRegion.ElConEqual(0));
            }
            handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable1.ElFunSet(regionsCoreModule.CurrentRegion));
            handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable2.ElFunSet(65535));
            
            // After the two variable assignments the count is 2, so inserted rules run after those
            // assignments and before the channel setter's calls or the locker release.
            m_lastFunIdx = handler.SwiftFuns.Count;
            
            if (m_useSettingForNowhere)
                channelSetter(handler, m_nowhereRadioZone, m_nowhereRadioChannel);
            else
                if (locker != null)
                    handler.SwiftFuns.Add(locker.IsActive.ElFunSet(false));
            cfg.SwiftHandlersPool.Add(handler);

            return handler;
        }

        internal void RegisterRegionRule(SwiftElHandler rule)
        {
            // Inserting at the same index puts each newly registered rule in front of earlier
            // ones. For example, registering A and then B gives [var1, var2, B, A, …].
            m_unkBeaconHandler.SwiftFuns.Insert(m_lastFunIdx, rule.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
        }

        internal void RegisterBeaconRule(SwiftElHandler rule)
        {
            // Inserting at 0 puts beacon rules before the nowhere action, with the most recently
            // registered rule first.
            m_unkRegionHandler.SwiftFuns.Insert(0, rule.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
        }

        public override string ToString()
        {
            return UnknownLocationRoamingRule;
        }
    }
}
