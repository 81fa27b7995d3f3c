/*
 * Defines an XML-serializable rule that reacts to an iBeacon Found or Lost event within a
 * major/minor range and runs an action. The module owns its BeaconsRange: the Beacons setter moves
 * the change subscription and parent link to the new range. The range's notifications become
 * revalidation plus a Beacons change. IncludeInternal builds one handler from the shared beacon
 * module, the range, the trigger, the action and the conditions.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Bcon
{
    [XmlType("iBeaconEvent")]
    public class SwiftElBconEventModule : SwiftElEventModule
    {
        /// <summary>
        /// Never null after construction, because the constructor assigns a new range; the
        /// pass-through major/minor properties dereference it without a check.
        /// </summary>
        BeaconsRange m_beacons;
        iBeaconEvents m_event;

        public const string iBeaconEvent = "iBeaconEvent";

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public SwiftElBconEventModule()
        {
            // Assigns through the setter so the new range gets the change subscription and this
            // module as its parent.
            Beacons = new BeaconsRange();
        }

        /// <summary>
        /// Тип события
        /// </summary>
        [XmlIgnore]
        public override string TypeName
        {
            get
            {
                return iBeaconEvent;
            }
        }

        [XmlAttribute]
        public iBeaconEvents Event
        {
            get { return m_event; }
            set
            {
                if (m_event != value)
                {
                    m_event = value;
                    OnPropertyChanged("Event");
                }
            }
        }

        public BeaconsRange Beacons
        {
            get { return m_beacons; }
            set
            {
                // Assigning the same instance again does nothing, so the handler is never
                // subscribed twice.
                if (!ReferenceEquals(m_beacons, value))
                {
                    // The old range is unsubscribed and unparented before the switch; the new
                    // value is dereferenced at once, so null must not be assigned.
                    if (m_beacons != null)
                    {
                        m_beacons.PropertyChanged -= beacons_property_changed;
                        m_beacons.SetParent(null);
                    }
                    m_beacons = value;
                    m_beacons.PropertyChanged += beacons_property_changed;
                    m_beacons.SetParent(this);
                    OnPropertyChanged("Beacons");
                }
            }
        }

        [XmlAttribute]
        public ushort MajorMaxValue
        {
            get { return m_beacons.MajorMaxValue; }
            set
            {
                // There is no equality check, so every set raises MajorMaxValue even when the
                // value is unchanged; the other three limits behave the same.
                m_beacons.MajorMaxValue = value;
                OnPropertyChanged("MajorMaxValue");
            }
        }

        [XmlAttribute]
        public ushort MajorMinValue
        {
            get { return m_beacons.MajorMinValue; }
            set
            {
                m_beacons.MajorMinValue = value;
                OnPropertyChanged("MajorMinValue");
            }
        }

        [XmlAttribute]
        public ushort MinorMaxValue
        {
            get { return m_beacons.MinorMaxValue; }
            set
            {
                m_beacons.MinorMaxValue = value;
                OnPropertyChanged("MinorMaxValue");
            }
        }

        [XmlAttribute]
        public ushort MinorMinValue
        {
            get { return m_beacons.MinorMinValue; }
            set
            {
                m_beacons.MinorMinValue = value;
                OnPropertyChanged("MinorMinValue");
            }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            // Fetches the beacon module for cfg and includes it first, so its major and minor
            // variables and its event hooks exist before the handler uses them.
            SwiftElBconModule bconModule = SwiftElBconModule.GetInstance(cfg);

            bconModule.IncludeInternal(cfg);

            //обработчик изменения состояния маяка
            var handlerBcon = new SwiftElHandler() { Name = CresteStrongName("Handler") };

            m_beacons.Include(bconModule.BeaconMajor, bconModule.BeaconMinor, handlerBcon);

            // Only Found and Lost attach a trigger; any other value leaves the handler without an
            // event.
            if (Event == iBeaconEvents.Found)
            {
                bconModule.AddChangeEvent(cfg, handlerBcon);
            }

            if (Event == iBeaconEvents.Lost)
            {
                bconModule.AddLostEvent(cfg, handlerBcon);
            }

            Action.IncludeInternal(cfg);

            cfg.SwiftHandlersPool.Add(handlerBcon);

            Action.Start(handlerBcon);

            // Conditions are added last, after the trigger, the action and the pool entry are in
            // place for this handler.
            IncludeConditions(cfg, handlerBcon);

            return cfg;
        }

        void beacons_property_changed(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any change inside the range revalidates it and reports the result, then is re-raised
            // as a Beacons change so that listeners on this module also see nested edits.
            OnValidated(m_beacons.Validate());
            OnPropertyChanged("Beacons");
        }
    }
}
