/*
 * Describes which options a GPIO pin may have, by profile. Each profile kind exists as one shared
 * instance. A pin's settings refer to a profile by its ProfileTypes number, and SelectProfile
 * turns that number back into the instance. The virtual methods that take the pin's settings
 * return a value the profile forces, or null when it forces none. Each option also has a list of
 * allowed values and an Enabled flag saying whether a choice is offered. Derived profiles override
 * only what differs; for example, PTT output derives its normal output state from the pin's active
 * level.
 */
namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    // XmlSerializer only handles derived types listed here when a member is declared as
    // PioProfileBase, so each new profile class needs its own entry. There are 25 entries, one per
    // shared instance below.
    [System.Xml.Serialization.XmlInclude(typeof(UnassignedPioProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile1))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile2))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile3))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile4))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile5))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile6))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile7))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile8))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile9))]
    [System.Xml.Serialization.XmlInclude(typeof(OutputProfile10))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile1))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile2))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile3))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile4))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile5))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile6))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile7))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile8))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile9))]
    [System.Xml.Serialization.XmlInclude(typeof(InputProfile10))]
    [System.Xml.Serialization.XmlInclude(typeof(PttOutputProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(CsqInputProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(RadioState12VInputProfile))]
    [System.Xml.Serialization.XmlInclude(typeof(RadioStateOutputProfile))]
    public abstract class PioProfileBase
    {
        // Справочный список доступных профилей.
        // В сериализованных наборах сохраняется только тип профиля (<see cref="PioProfileBase.ProfileType"/>),
        // а сами профили первоначально перечисляются по типам и по имени класса.
        // Это обеспечивает обратную совместимость при добавлении новых профилей.
        // А при десериализации из справочного списка возвращаеся статичный объект нужного типа,
        // это означает, что информация профиля должна храниться в полях текущего класса
        // (присвоение недоступно), а поля с информацией должны возвращаться через виртуальные геттеры.
        // Имена полей с информацией желательно называть одинаково во всех профилях.

        // Отсюда же извлекаются объекты для обеспечения возможности перебора всех профилей.
        // Их количество должно соответствовать <see cref="ProfileTypes"/>
        internal static readonly PioProfileBase Unassigned = new UnassignedPioProfile();
        // Every pin that uses a profile gets this same instance, so a profile must not hold
        // per-pin data. Per-pin values arrive through the PioSettingsBase argument of the virtual
        // methods.
        internal static readonly PioProfileBase Output1 = new OutputProfile1();
        internal static readonly PioProfileBase Output2 = new OutputProfile2();
        internal static readonly PioProfileBase Output3 = new OutputProfile3();
        internal static readonly PioProfileBase Output4 = new OutputProfile4();
        internal static readonly PioProfileBase Output5 = new OutputProfile5();
        internal static readonly PioProfileBase Output6 = new OutputProfile6();
        internal static readonly PioProfileBase Output7 = new OutputProfile7();
        internal static readonly PioProfileBase Output8 = new OutputProfile8();
        internal static readonly PioProfileBase Output9 = new OutputProfile9();
        internal static readonly PioProfileBase Output10 = new OutputProfile10();
        internal static readonly PioProfileBase Input1 = new InputProfile1();
        internal static readonly PioProfileBase Input2 = new InputProfile2();
        internal static readonly PioProfileBase Input3 = new InputProfile3();
        internal static readonly PioProfileBase Input4 = new InputProfile4();
        internal static readonly PioProfileBase Input5 = new InputProfile5();
        internal static readonly PioProfileBase Input6 = new InputProfile6();
        internal static readonly PioProfileBase Input7 = new InputProfile7();
        internal static readonly PioProfileBase Input8 = new InputProfile8();
        internal static readonly PioProfileBase Input9 = new InputProfile9();
        internal static readonly PioProfileBase Input10 = new InputProfile10();
        internal static readonly PioProfileBase PttOutput = new PttOutputProfile();
        internal static readonly PioProfileBase CsqInput = new CsqInputProfile();
        // Stored under ProfileTypes.RadioStateInput, and SelectProfile maps that value here.
        internal static readonly PioProfileBase RadioState12VInput = new RadioState12VInputProfile();
        internal static readonly PioProfileBase RadioStateOutput = new RadioStateOutputProfile();

        // Each subclass returns its own constant. That constant is the number kept in serialized
        // sets and must be the value SelectProfile maps back to the same instance; for example,
        // PttOutputProfile returns PttOutput.
        internal abstract ProfileTypes ProfileType { get; }

        // Returns the level the profile forces for the given pin, or null when it forces none.
        // RadioState12VInputProfile and RadioStateOutputProfile return Hi whatever the pin holds.
        public virtual Enums.ActiveLevels? ActiveLevel(PioSettingsBase pio)
        {
            return null;
        }

        // One list is shared by every profile that doesn't override ActiveLevels and is returned
        // by reference, so callers must not change it.
        private static readonly System.Collections.Generic.List<Enums.ActiveLevels> m_activeLevels =
            new System.Collections.Generic.List<Enums.ActiveLevels>()
            {
                Enums.ActiveLevels.Hi,
                Enums.ActiveLevels.Low
            };

        // Subclasses may override this to offer a narrower set; the base offers both Hi and Low.
        internal virtual System.Collections.Generic.List<Enums.ActiveLevels> ActiveLevels
        {
            get { return m_activeLevels; }
        }

        // False by default, so the level choice is only offered where a subclass overrides this.
        internal virtual bool ActiveLevelsEnabled
        {
            get { return false; }
        }

        // Null by default. RadioState12VInputProfile forces PullUp and RadioStateOutputProfile
        // forces Off, which isn't in the list below, so a forced value need not be one of the
        // offered choices.
        public virtual Enums.PullModes? DefaultPullState(PioSettingsBase pio)
        {
            return null;
        }

        private static readonly System.Collections.Generic.List<Enums.PullModes> m_defaultPullStates =
            new System.Collections.Generic.List<Enums.PullModes>()
            {
                Enums.PullModes.PullUp,
                Enums.PullModes.Pull12V
            };

        internal virtual System.Collections.Generic.List<Enums.PullModes> DefaultPullStates
        {
            get { return m_defaultPullStates; }
        }

        internal virtual bool DefaultPullStatesEnabled
        {
            get { return false; }
        }

        // Null by default; RadioState12VInputProfile forces U_12V for every pin.
        public virtual Enums.DefaultVoltages? TriggerLevel(PioSettingsBase pio)
        {
            return null;
        }

        private static readonly System.Collections.Generic.List<Enums.DefaultVoltages> m_triggerLevels =
            new System.Collections.Generic.List<Enums.DefaultVoltages>()
            {
                Enums.DefaultVoltages.U_1V8,
                Enums.DefaultVoltages.U_3V3,
                Enums.DefaultVoltages.U_TTL5V,
                Enums.DefaultVoltages.U_CMOS5V,
                Enums.DefaultVoltages.U_9V,
                Enums.DefaultVoltages.U_12V
            };

        internal virtual System.Collections.Generic.List<Enums.DefaultVoltages> TriggerLevels
        {
            get { return m_triggerLevels; }
        }

        internal virtual bool TriggerLevelsEnabled
        {
            get { return false; }
        }

        public virtual Enums.DefaultDebounceTimeouts? DebounceTimeout(PioSettingsBase pio)
        {
            return null;
        }

        // Disabled comes first, ahead of the six timeouts, so turning debounce off is one of the
        // offered choices.
        private static readonly System.Collections.Generic.List<Enums.DefaultDebounceTimeouts> m_debounceTimeouts =
            new System.Collections.Generic.List<Enums.DefaultDebounceTimeouts>()
            {
                Enums.DefaultDebounceTimeouts.Disabled,
                Enums.DefaultDebounceTimeouts.ms_100,
                Enums.DefaultDebounceTimeouts.ms_200,
                Enums.DefaultDebounceTimeouts.ms_300,
                Enums.DefaultDebounceTimeouts.ms_500,
                Enums.DefaultDebounceTimeouts.ms_700,
                Enums.DefaultDebounceTimeouts.ms_900
            };

        internal virtual System.Collections.Generic.List<Enums.DefaultDebounceTimeouts> DebounceTimeouts
        {
            get { return m_debounceTimeouts; }
        }

        internal virtual bool DebounceTimeoutsEnabled
        {
            get { return false; }
        }

        // Null by default. UnassignedPioProfile returns Hi. PttOutputProfile returns Low only when
        // the pin's ActiveLevel is Hi, and Hi otherwise, including when ActiveLevel is null.
        public virtual Enums.DefaultPoutStates? DefaultOutputState(PioSettingsBase pio)
        {
            return null;
        }

        private static readonly System.Collections.Generic.List<Enums.DefaultPoutStates> m_defaultOutputStates =
            new System.Collections.Generic.List<Enums.DefaultPoutStates>()
            {
                Enums.DefaultPoutStates.Low,
                Enums.DefaultPoutStates.Hi,
                Enums.DefaultPoutStates.Last
            };

        internal virtual System.Collections.Generic.List<Enums.DefaultPoutStates> DefaultOutputStates
        {
            get { return m_defaultOutputStates; }
        }

        // PttOutputProfile overrides this with false as well; its state comes from
        // DefaultOutputState instead.
        internal virtual bool DefaultOutputStatesEnabled
        {
            get { return false; }
        }

        /// <summary>Выбор профиля по типу профиля</summary>
        internal static PioProfileBase SelectProfile(ProfileTypes profileType)
        {
            // Maps a stored profile number to its shared instance, with one case for each of the
            // 25 ProfileTypes members.
            switch (profileType)
            {
                case ProfileTypes.Unassigned:
                    return PioProfileBase.Unassigned;
                case ProfileTypes.Input1:
                    return PioProfileBase.Input1;
                case ProfileTypes.Input2:
                    return PioProfileBase.Input2;
                case ProfileTypes.Input3:
                    return PioProfileBase.Input3;
                case ProfileTypes.Input4:
                    return PioProfileBase.Input4;
                case ProfileTypes.Input5:
                    return PioProfileBase.Input5;
                case ProfileTypes.Input6:
                    return PioProfileBase.Input6;
                case ProfileTypes.Input7:
                    return PioProfileBase.Input7;
                case ProfileTypes.Input8:
                    return PioProfileBase.Input8;
                case ProfileTypes.Input9:
                    return PioProfileBase.Input9;
                case ProfileTypes.Input10:
                    return PioProfileBase.Input10;
                case ProfileTypes.Output1:
                    return PioProfileBase.Output1;
                case ProfileTypes.Output2:
                    return PioProfileBase.Output2;
                case ProfileTypes.Output3:
                    return PioProfileBase.Output3;
                case ProfileTypes.Output4:
                    return PioProfileBase.Output4;
                case ProfileTypes.Output5:
                    return PioProfileBase.Output5;
                case ProfileTypes.Output6:
                    return PioProfileBase.Output6;
                case ProfileTypes.Output7:
                    return PioProfileBase.Output7;
                case ProfileTypes.Output8:
                    return PioProfileBase.Output8;
                case ProfileTypes.Output9:
                    return PioProfileBase.Output9;
                case ProfileTypes.Output10:
                    return PioProfileBase.Output10;
                case ProfileTypes.PttOutput:
                    return PioProfileBase.PttOutput;
                case ProfileTypes.CsqInput:
                    return PioProfileBase.CsqInput;
                case ProfileTypes.RadioStateInput:
                    return PioProfileBase.RadioState12VInput;
                case ProfileTypes.RadioStateOutput:
                    return PioProfileBase.RadioStateOutput;
                default:
                    // A number with no member, such as (ProfileTypes)200, lands here. It yields
                    // Unassigned rather than throwing, so after loading it can't be told apart
                    // from a real Unassigned.
                    return PioProfileBase.Unassigned;
            }
        }

        // Shows the profile by its enum name, such as Output1 or CsqInput.
        public override string ToString()
        {
            return ProfileType.ToString();
        }

        // Значения профилей используются в сериализованных наборах.
        // Добавление новых не вызывает проблемы обратной совместимости.
        public enum ProfileTypes
        {
            // Неопределенный
            Unassigned = 0,

            // Входы (10-ной системы счисления)
            CsqInput = 15,
            /// <summary>
            /// Every input member is below 128 and every output member is 128 or more, that is, has
            /// bit 7 set.
            /// </summary>
            RadioStateInput = 16,
            /// <summary>
            /// Input1 to Input10 take 32 to 41 in a row (0x20–0x29). Input4 onward sit in the block
            /// below but continue the run.
            /// </summary>
            Input1 = 32,
            Input2 = 33,
            Input3 = 34,
            // Выходы (16-ной системы счисления) 
            PttOutput = 143,
            /// <summary>
            /// 0x90 is 144, one after PttOutput's 143 (0x8F).
            /// </summary>
            RadioStateOutput = 0x90,
            /// <summary>
            /// 0xA0 is 160, so Output1 to Output10 run from 160 to 169. Output4 onward sit in the
            /// block below and continue from Output3's 162.
            /// </summary>
            Output1 = 0xA0,
            // Выходы (10-ной системы счисления)
            Output2 = 161,
            Output3 = 162,

            // TEST
            Input4 = 35,
            Input5 = 36,
            Input6 = 37,
            Input7 = 38,
            Input8 = 39,
            Input9 = 40,
            Input10 = 41,
            Output4 = 163,
            Output5 = 164,
            Output6 = 165,
            Output7 = 166,
            Output8 = 167,
            Output9 = 168,
            Output10 = 169,
            // TEST
        }
    }
}
