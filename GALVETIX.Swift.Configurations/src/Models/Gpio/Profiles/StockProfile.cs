namespace GALVETIX.Swift.Configurations.Models.Gpio.Profiles
{
    /// <summary>
    /// Every setting here is fixed regardless of the pin passed in.
    /// </summary>
    public class RadioState12VInputProfile : InputProfile
    {
        internal override ProfileTypes ProfileType { get { return ProfileTypes.RadioStateInput; } }

        /// <summary><b>(Override)</b>
        /// <para>Отправка по входу будет только в активном состоянии</para></summary>
        public override Enums.ActiveLevels? ActiveLevel(PioSettingsBase pio)
        {
            return Enums.ActiveLevels.Hi;
        }

        /// <summary><b>(Override)</b>
        /// <para>Нормальное состояние определяется только подтяжкой: DefaultPullState == PullUp</para></summary>
        public override Enums.PullModes? DefaultPullState(PioSettingsBase pio)
        {
            return Enums.PullModes.PullUp;
        }

        /// <summary><b>(Override)</b>
        /// <para>Триггер по входу будет только на напряжении 12 V</para></summary>
        public override Enums.DefaultVoltages? TriggerLevel(PioSettingsBase pio)
        {
            return Enums.DefaultVoltages.U_12V;
        }
    }

    /// <summary>
    /// Active level and pull are fixed; other options keep the OutputProfile behaviour.
    /// </summary>
    public class RadioStateOutputProfile : OutputProfile
    {
        internal override ProfileTypes ProfileType { get { return ProfileTypes.RadioStateOutput; } }

        /// <summary><b>(Override)</b>
        /// <para>Выход может быть только активным</para></summary>
        public override Enums.ActiveLevels? ActiveLevel(PioSettingsBase pio)
        {
            return Enums.ActiveLevels.Hi;
        }

        /// <summary><b>(Override)</b>
        /// <para>Нормальное состояние не зависит от активного уровня: 
        /// <para/>ActiveLevel == Low || ActiveLevel = High => DefaultPullState == Off </para></summary>
        public override Enums.PullModes? DefaultPullState(PioSettingsBase pio)
        {
            return Enums.PullModes.Off;
        }
    }
}
