/*
 * Builds the geo-roaming part of a configuration: when enabled, it adds handlers that switch the
 * radio to a zone and channel as the location changes by region or beacon. IncludeInternal makes
 * sure the regions core and beacon modules are included, optionally wires the channel locker, and
 * then builds an unknown-location rule. It then hands that rule, the event priority and the
 * SetChannel delegate to every roaming rule. SetChannel is the one place that emits channel-change
 * calls, so locker state and the actual switch stay together. Validate combines the channel check
 * with the result from each rule.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.GeoRoaming
{
    /// <summary>
    /// Serialized as the "GeoRoaming" XML element; every settings property below is written as an
    /// attribute of it.
    /// </summary>
    [XmlType("GeoRoaming")]
    public class SwiftElGeoRoamingModule : SwiftElConfigurationModule
    {
        #region constants
        public const string GeoRoaming = "GeoRoaming";
        #endregion
        private bool m_enabled;
        private GeoRoamingEventPriority m_eventPriority;
        private ushort m_nowhereRadioZone;
        private ushort m_nowhereRadioChannel;
        private bool m_lockChannelSelector;
        private bool m_useSettingForNowhere;
        private SwiftElChannelLockerModule m_locker;

        public SwiftElGeoRoamingModule()
        {
            // The collection is given this module as its owner and is never replaced, since the
            // property has no setter.
            RoamingRules = new GeoRoamingRulesCollection(this);
        }

        #region properties
        public override string TypeName => GeoRoaming;

        [XmlAttribute]
        public bool Enabled
        {
            get => m_enabled;
            // Like the other setters, this returns early on an unchanged value, so PropertyChanged
            // fires only on a real change.
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public GeoRoamingEventPriority EventPriority
        {
            get => m_eventPriority;
            set
            {
                if (m_eventPriority == value) return;
                m_eventPriority = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public bool UseSettingForNowhere
        {
            get => m_useSettingForNowhere;
            set
            {
                if (m_useSettingForNowhere == value) return;
                m_useSettingForNowhere = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public ushort NowhereRadioZone
        {
            get => m_nowhereRadioZone;
            set
            {
                if (m_nowhereRadioZone == value) return;
                m_nowhereRadioZone = value;
                OnPropertyChanged();
            }
        }

        [XmlAttribute]
        public ushort NowhereRadioChannel
        {
            get => m_nowhereRadioChannel;
            set
            {
                if (m_nowhereRadioChannel == value) return;
                m_nowhereRadioChannel = value;
                OnPropertyChanged();
                // The channel is checked only while the nowhere settings are in use; turning
                // UseSettingForNowhere on later does not re-check it here, but Validate does.
                if (m_useSettingForNowhere)
                    OnValidated(MOTOtrbo.ValidateChannel(nameof(NowhereRadioChannel), m_nowhereRadioChannel));
            }
        }

        [XmlAttribute]
        public bool LockChannelSelector
        {
            get => m_lockChannelSelector;
            set
            {
                if (m_lockChannelSelector == value) return;
                m_lockChannelSelector = value;
                OnPropertyChanged();
            }
        }

        [UsedImplicitly]
        public GeoRoamingRulesCollection RoamingRules { get; }
        #endregion

        #region internalLogic        
        /// <summary>
        /// Adds nothing and returns cfg unchanged when disabled. Otherwise it reuses the regions
        /// and beacon modules already present in cfg or creates them, and includes them first,
        /// because the handlers registered below attach to their events.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (!m_enabled)
                return cfg;

            var regionsCoreModule = SwiftElRegionsCoreModule.CheckInstance(cfg) ? SwiftElRegionsCoreModule.GetInstance(cfg) : new SwiftElRegionsCoreModule();
            regionsCoreModule.IncludeInternal(cfg);

            var beaconsCoreModule = SwiftElBconModule.CheckInstance(cfg) ? SwiftElBconModule.GetInstance(cfg) : new SwiftElBconModule();
            beaconsCoreModule.IncludeInternal(cfg);

            // Without the nowhere setting, the locker starts inactive and is switched on by
            // entering any region or by a beacon change. With the nowhere setting, startup locks
            // to the nowhere zone and channel, switches to them and activates the locker.
            if (m_lockChannelSelector)
            {
                m_locker = SwiftElChannelLockerModule.GetIncludedInstance(cfg);
                if (!m_useSettingForNowhere)
                {
                    var h = new SwiftElHandler { Name = CreateStrongName("lockSelectorHandler"), SwiftFuns = { m_locker.IsActive.ElFunSet(true) } };
                    cfg.SwiftHandlersPool.Add(h);
                    regionsCoreModule.RegisterEnteringAnyEvent(h);
                    beaconsCoreModule.AddChangeEvent(cfg, m_locker.IsActive.ElFunSet(true));
                    cfg.SwiftStartHandlers.Add(m_locker.IsActive.ElFunSet(false));
                }
                else
                {
                    cfg.SwiftStartHandlers.Add(m_locker.LockedZone.ElFunSet(m_nowhereRadioZone));
                    cfg.SwiftStartHandlers.Add(m_locker.LockedChannel.ElFunSet(m_nowhereRadioChannel));
                    cfg.SwiftStartHandlers.Add(new SwiftElFuncSetChannel { Zone = m_nowhereRadioZone, Channel = m_nowhereRadioChannel });
                    cfg.SwiftStartHandlers.Add(m_locker.IsActive.ElFunSet(true));
                }
            }

            // The unknown-location rule must be included before the roaming rules, because each
            // rule receives it and its handlers must already exist.
            var unkLoc = new SwiftElUnknownLocationRoamingRule(m_eventPriority, m_nowhereRadioZone, m_nowhereRadioChannel, m_useSettingForNowhere);
            unkLoc.IncludeInternal(cfg, regionsCoreModule, beaconsCoreModule, m_locker, SetChannel);
            foreach (var r in RoamingRules)
            {
                r.IncludeInternal(cfg, m_eventPriority, unkLoc, regionsCoreModule, beaconsCoreModule, SetChannel);
            }

            return cfg;
        }

        /// <summary>
        /// Passed as the channel-setter delegate to the unknown-location rule and the roaming
        /// rules. When locking is on, it records the target zone and channel in the locker before
        /// appending the switch, so the stored values match the channel set. It relies on m_locker
        /// having been assigned by IncludeInternal.
        /// </summary>
        internal void SetChannel(SwiftElHandler handler, ushort zone, ushort channel)
        {
            if (m_lockChannelSelector)
            {
                handler.SwiftFuns.Add(m_locker.LockedZone.ElFunSet(zone));
                handler.SwiftFuns.Add(m_locker.LockedChannel.ElFunSet(channel));
            }
            handler.SwiftFuns.Add(new SwiftElFuncSetChannel { Zone = zone, Channel = channel });
        }
        #endregion

        /// <summary>
        /// Runs the base checks, then the nowhere channel (only when it is used), then the
        /// dependency checks, then each rule in collection order. All are nested into one result.
        /// </summary>
        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var vres = base.Validate(configuration);            
            if(m_useSettingForNowhere)
                vres.NestedValidation(MOTOtrbo.ValidateChannel(nameof(NowhereRadioChannel), m_nowhereRadioChannel));
            vres.NestedValidation(ValidateRegionsDependency(configuration));
            vres.NestedValidation(ValidateBconDependency(configuration));
            foreach(var rule in RoamingRules)
                vres.NestedValidation(rule.Validate());
            return vres;
        }

        internal static ValidationInfo ValidateRegionsDependency(SwiftElConfiguration cfg)
        {
            return new ValidationInfo(ValidationResults.Success, "");
        }

        internal static ValidationInfo ValidateBconDependency(SwiftElConfiguration cfg)
        {
            return new ValidationInfo(ValidationResults.Success, "");
        }

        /// <summary>
        /// Looks up the module registered under the "GeoRoaming" key and casts it, so another
        /// module type stored under that key would fail the cast.
        /// </summary>
        public static SwiftElGeoRoamingModule GetInstance(SwiftElConfiguration cfg) => (SwiftElGeoRoamingModule)cfg.Modules[GeoRoaming];
    }
}
