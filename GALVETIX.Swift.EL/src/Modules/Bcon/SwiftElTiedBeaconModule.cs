/*
 * Attaches a user action to a tied-beacon presence event. IncludeInternal creates a master
 * handler, registers its name with the tied-beacon core module under the chosen event, and pools
 * it. It then includes the action, starts it from the master and adds the module's conditions.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Bcon {
    [XmlType("TiedBeacon")]
    public class SwiftElTiedBeaconModule : SwiftElEventModule
    {
        public const string TiedBeacon = "TiedBeacon";
        public override string TypeName => TiedBeacon;

        private PresenceEvents m_event;

        [XmlAttribute]
        public PresenceEvents Condition {
            get { return m_event; }
            // Raises the change notification only when the value actually differs.
            set {
                if (m_event != value) {
                    m_event = value;
                    // ReSharper disable once ExplicitCallerInfoArgument
                    OnPropertyChanged("Condition");
                }
            }
        }

        // Compatibility "Event" 
        internal bool TryCompatibility(XmlAttribute eAttr) {
            // Maps the legacy Event attribute: Assigned and Found become Assigned, while
            // Unassigned and Lost become Unassigned. Any other value or attribute name returns
            // false. The field is set directly, so no change notification is raised.
            if (eAttr.Name == "Event")
                switch (eAttr.Value) {
                    case "Assigned":
                    case "Found":
                        m_event = PresenceEvents.Assigned;
                        return true;

                    case "Unassigned":
                    case "Lost":
                        m_event = PresenceEvents.Unassigned;
                        return true;

                    default:
                        return false;
                }

            return false;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg) {
            var master = new SwiftElHandler {Name = CresteStrongName("Handler")};

            // Any other event value throws ArgumentOutOfRangeException before anything is added to
            // the configuration.
            switch (m_event) {
                case PresenceEvents.Unassigned:
                    SwiftElTiedBeaconCoreModule.AddUnRegisteredHandler(cfg, master.Name);
                    break;

                case PresenceEvents.Assigned:
                    SwiftElTiedBeaconCoreModule.AddRegisteredHandler(cfg, master.Name);
                    break;

                case PresenceEvents.Lost:
                    SwiftElTiedBeaconCoreModule.AddLostHandler(cfg, master.Name);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            cfg.SwiftHandlersPool.Add(master);
            Action.IncludeInternal(cfg);
            Action.Start(master);
            IncludeConditions(cfg, master);

            return cfg;
        }
    }
}
