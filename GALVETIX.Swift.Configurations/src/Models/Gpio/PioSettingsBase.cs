/*
 * Holds the settings of one microcontroller pin. Each readable value (active level, pull mode,
 * trigger level, debounce timeout, default output state) comes from the assigned profile when that
 * profile returns a non-null value for this pin. Otherwise it falls back to a private field. The
 * profile also supplies the allowed choices and the enabled flags for each setting. Changing the
 * profile raises change notifications for every dependent property, because both the effective
 * values and their enabled state can change at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;

namespace GALVETIX.Swift.Configurations.Models.Gpio
{
    [XmlInclude(typeof(GALVETIX.Swift.Configurations.Models.Gpio.StmF2Core.StmF2CoreGpioSettingsBase))]
    public abstract class PioSettingsBase : ConfigurationModelBase
    {
        /// <summary>
        /// Starts as the Unassigned profile. Outside this class it can only be replaced through the
        /// PioProfile setter, because the setter is private.
        /// </summary>
        internal PioProfileBase IntPioProfile { get; private set; } = PioProfileBase.Unassigned;
        private ActiveLevels m_activeLevel;
        private PullModes m_defaultPullState;
        /// <summary>
        /// Fallback trigger level and debounce timeout, used until a value is set or while the
        /// profile supplies none.
        /// </summary>
        private DefaultVoltages m_triggerLevel = DefaultVoltages.U_12V;
        private DefaultDebounceTimeouts m_debounceTimeout = DefaultDebounceTimeouts.ms_300;
        private DefaultPoutStates m_defaultOutputState;

        /// <summary>
        /// Each derived pin type lists the profile types it supports. The PioProfile getter checks
        /// the assigned profile against this list.
        /// </summary>
        [XmlIgnore] public abstract IEnumerable<PioProfileBase.ProfileTypes> PioProfiles { get; }

        [XmlAttribute("PioNumber")]
        public byte PioNumber { get; set; }

        [XmlAttribute]
        public bool IsNotConfigurable { get; set; } = false;

        [XmlAttribute("PioProfile")]
        public virtual PioProfileBase.ProfileTypes PioProfile
        {
            get
            {
                // If the assigned profile is not supported by this pin type, Unassigned is
                // reported, even though the internal profile object stays in place.
                return PioProfiles.Contains(IntPioProfile.ProfileType) ? IntPioProfile.ProfileType : PioProfileBase.ProfileTypes.Unassigned;
            }
            set
            {
                // Assigning the current profile type again does nothing. A new type creates a
                // fresh profile through SelectProfile and then notifies listeners.
                if (IntPioProfile.ProfileType != value)
                {
                    IntPioProfile = PioProfileBase.SelectProfile(value);
                    ProfilePropertyChanged();
                }
            }
        }


        /// <summary>
        /// Raises a notification for every value and enabled flag, because a new profile can
        /// override or release any of them. It is protected so derived pins can trigger the same
        /// refresh.
        /// </summary>
        protected void ProfilePropertyChanged()
        {
            OnPropertyChanged(nameof(PioProfile));
            OnPropertyChanged(nameof(ActiveLevelsEnabled));
            OnPropertyChanged(nameof(ActiveLevel));
            OnPropertyChanged(nameof(DefaultPullStatesEnabled));
            OnPropertyChanged(nameof(DefaultPullState));
            OnPropertyChanged(nameof(TriggerLevelsEnabled));
            OnPropertyChanged(nameof(TriggerLevel));
            OnPropertyChanged(nameof(DebounceTimeoutsEnabled));
            OnPropertyChanged(nameof(DebounceTimeout));
            OnPropertyChanged(nameof(DefaultOutputStatesEnabled));
            OnPropertyChanged(nameof(DefaultOutputState));
        }

        [XmlAttribute]
        public virtual ActiveLevels ActiveLevel
        {
            // A non-null value from the profile wins. For example, if the profile fixes a level,
            // the stored field is hidden until the profile returns null.
            get { return IntPioProfile.ActiveLevel(this) ?? m_activeLevel; }
            set
            {
                // Writes are dropped while the profile fixes the active level, so the stored field
                // keeps its earlier value.
                if (null == IntPioProfile.ActiveLevel(this))
                    if (m_activeLevel != value)
                    {
                        m_activeLevel = value;
                        OnPropertyChanged(nameof(ActiveLevel));
                    }
            }
        }

        [XmlIgnore] public virtual bool ActiveLevelsEnabled { get { return IntPioProfile.ActiveLevelsEnabled; } }
        [XmlIgnore] public virtual IEnumerable<ActiveLevels> ActiveLevels { get { return IntPioProfile.ActiveLevels; } }

        [XmlAttribute]
        public virtual PullModes DefaultPullState
        {
            // Unlike ActiveLevel, the setter below stores the value even when the profile
            // overrides it. The stored value then shows once a profile returns null.
            get { return IntPioProfile.DefaultPullState(this) ?? m_defaultPullState; }
            set
            {
                if (m_defaultPullState != value)
                {
                    m_defaultPullState = value;
                    OnPropertyChanged(nameof(DefaultPullState));
                }
            }
        }

        [XmlIgnore] public virtual bool DefaultPullStatesEnabled { get { return IntPioProfile.DefaultPullStatesEnabled; } }
        [XmlIgnore] public virtual List<PullModes> DefaultPullStates { get { return IntPioProfile.DefaultPullStates; } }

        [XmlAttribute]
        public virtual DefaultVoltages TriggerLevel
        {
            // Same fallback rule as the other values: the profile's value first, otherwise the
            // field, which defaults to U_12V.
            get { return IntPioProfile.TriggerLevel(this) ?? m_triggerLevel; }
            set
            {
                if (m_triggerLevel != value)
                {
                    m_triggerLevel = value;
                    OnPropertyChanged(nameof(TriggerLevel));
                }
            }
        }

        [XmlIgnore] public virtual bool TriggerLevelsEnabled { get { return IntPioProfile.TriggerLevelsEnabled; } }
        [XmlIgnore] public virtual IEnumerable<DefaultVoltages> TriggerLevels { get { return IntPioProfile.TriggerLevels; } }

        [XmlAttribute]
        public virtual DefaultDebounceTimeouts DebounceTimeout
        {
            // The profile's value first, otherwise the field, which defaults to ms_300.
            get { return IntPioProfile.DebounceTimeout(this) ?? m_debounceTimeout; }
            set
            {
                if (m_debounceTimeout != value)
                {
                    m_debounceTimeout = value;
                    OnPropertyChanged(nameof(DebounceTimeout));
                }
            }
        }
        [XmlIgnore] public virtual bool DebounceTimeoutsEnabled { get { return IntPioProfile.DebounceTimeoutsEnabled; } }
        [XmlIgnore] public virtual IEnumerable<DefaultDebounceTimeouts> DebounceTimeouts { get { return IntPioProfile.DebounceTimeouts; } }


        [XmlAttribute]
        public virtual DefaultPoutStates DefaultOutputState
        {
            // The profile's value first, otherwise the stored default output state.
            get { return IntPioProfile.DefaultOutputState(this) ?? m_defaultOutputState; }
            set
            {
                if (m_defaultOutputState != value)
                {
                    m_defaultOutputState = value;
                    OnPropertyChanged(nameof(DefaultOutputState));
                }
            }
        }
        [XmlIgnore] public virtual bool DefaultOutputStatesEnabled { get { return IntPioProfile.DefaultOutputStatesEnabled; } }
        [XmlIgnore] public virtual IEnumerable<DefaultPoutStates> DefaultOutputStates { get { return IntPioProfile.DefaultOutputStates; } }
    }
}
